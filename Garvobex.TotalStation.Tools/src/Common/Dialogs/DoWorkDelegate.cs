/*
 * Callback signatures for work handed to dialogs, with or without a single object argument.
 */
namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    public delegate void DoWorkDelegate();
    public delegate void DoWorkDelegateParameterized(object obj);
}
