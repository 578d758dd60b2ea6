// Stand-in for Windows Forms' MessageBox: there is no desktop here, so the text goes to standard output.
namespace System.Windows.Forms
{
    public static class MessageBox
    {
        public static void Show(string text)
        {
            Console.WriteLine(text);
        }
    }
}
