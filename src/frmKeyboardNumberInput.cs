namespace Hazel
{
    /// <summary>
    /// The keyboard input form for numbers: both of its methods take only digits and one
    /// decimal point.
    /// </summary>
    public partial class frmKeyboardNumberInput : frmKeyboardInput
    {
        public frmKeyboardNumberInput()
        {
            InitializeComponent();
            NumbersOnlyForm = true;
        }
    }
}
