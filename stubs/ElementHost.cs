// Stand-in for System.Windows.Forms.Integration.ElementHost (WindowsFormsIntegration.dll), the
// Windows Forms control that hosts a WPF element. Mono has no WPF, so this is a plain Control
// that only keeps its Child (FormChannels hosts the camera control, wpfUserControls.pageUserControl).
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        public object Child { get; set; }
    }
}
