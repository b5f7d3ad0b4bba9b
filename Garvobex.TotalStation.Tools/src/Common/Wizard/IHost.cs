namespace Garvobex.TotalStation.Tools.Common.Wizard
{
    /// <summary>
    /// Receives wizard page changes; previousControl is the page being left.
    /// </summary>
    public interface IHost
    {
        // call when control has rendered and done its init work
        void WizardControlChanged(IControl previousControl, IControl newControl);

        // call when a control has finished and WizardEngine provides the next control
        void WizardControlFinished(IControl control);

        // call when a control wants to cancel and WizardEngine can finish
        void WizardControlCancelled(IControl control);
    }
}
