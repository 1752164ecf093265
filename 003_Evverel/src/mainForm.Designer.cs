namespace Evverel
{
    partial class mainForm
    {
        private void InitializeComponent()
        {
        }
    }
}
