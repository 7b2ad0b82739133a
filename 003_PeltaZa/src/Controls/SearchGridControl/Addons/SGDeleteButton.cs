/*
 * A delete-icon button that asks for confirmation through AlertsManager before acting. On a yes,
 * it awaits the supplied callback if one exists and otherwise raises Confirmed.
 */
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.SearchGridControl.Addons;

class SGDeleteButton : IconicButton
{
  readonly Func<Task>? _onConfirmAsync;
  /// <summary>
  /// The empty delegate means Confirmed can be raised without a null check.
  /// </summary>
  public event EventHandler Confirmed = delegate { };

  public SGDeleteButton()
    : this(null)
  {
  }

  public SGDeleteButton(Func<Task>? onConfirmAsync)
    : base(new SymbolIcon(SymbolRegular.Delete12, 24))
  {
    _onConfirmAsync = onConfirmAsync;
    Clicked += OnClickedAsync;
  }

  private async void OnClickedAsync(object sender, EventArgs e)
  {
    if (!Handlers.Alerts.AlertsManager.ShowRemoveDataMessageBox())
      return;

    // ConfigureAwait(true) resumes on the captured context, normally the UI thread, after the
    // callback finishes.
    if (_onConfirmAsync is not null)
      await _onConfirmAsync().ConfigureAwait(true);
    else
      Confirmed(this, EventArgs.Empty);
  }
}
