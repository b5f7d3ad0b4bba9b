/*
 * The user's choice after an error dialog: stop or carry on.
 */
namespace Garvobex.TotalStation.Tools.Common.ErrorHandling
{
    public enum ErrorDialogResult
    {
        Quit,
        Continue
    }
}
