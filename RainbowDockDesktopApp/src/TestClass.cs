/*
 * Developer leftover behind FormMain's test button (btn_Test_Click): it does nothing.
 */
namespace RainbowDockDesktopApp
{
    public class TestClass
    {
        public void Test2()
        {
        }
    }
}
