/*
 * Wraps a SignInCardModel for WPF binding. It implements INotifyPropertyChanged, passes property
 * reads and writes through to the model, and re-raises the model's visibility and error-flag
 * changes, which the model makes itself during sign-in. Clicked is the login button's handler: it
 * disables the button, validates the model, awaits SignIn and re-enables the button.
 */
using System.ComponentModel;
using PeltaZa.Validators;
using PeltaZa.Validators.ValidationRules;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;

namespace PeltaZa.Controls.SignInCard;

internal class SignInCardViewModel : INotifyPropertyChanged
{
    private readonly SignInCardModel _model;
    /// <summary>
    /// The view's Show sets this action, and it is invoked only after a fully successful sign-in.
    /// If Show was never called, the invocation throws inside SignIn's try block and the user sees
    /// the error message.
    /// </summary>
    public Action? LoginSuccessAction;

    public SignInCardViewModel()
    {
        _model = new SignInCardModel();
        // Only the two flags are forwarded, because UserName and Password change only through this
        // class's setters, which raise their own notifications.
        _model.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(_model.IsVisible))
                OnPropertyChanged(nameof(IsVisible));
            else if (e.PropertyName == nameof(_model.IsErrorMessageVisible))
                OnPropertyChanged(nameof(IsErrorMessageVisible));
        };
    }

    public string UserName
    {
        get => _model.UserName;
        set
        {
            if (_model.UserName == value) return;

            _model.UserName = value;
            OnPropertyChanged(nameof(UserName));
        }
    }

    public string Password
    {
        get => _model.Password;
        set
        {
            if (_model.Password == value) return;

            _model.Password = value;
            OnPropertyChanged(nameof(Password));
        }
    }

    public bool IsVisible
    {
        get => _model.IsVisible;
        set
        {
            if (_model.IsVisible == value) return;

            _model.IsVisible = value;
            OnPropertyChanged(nameof(IsVisible));
        }
    }

    public bool IsErrorMessageVisible
    {
        get => _model.IsErrorMessageVisible;
        set
        {
            if (_model.IsErrorMessageVisible == value) return;

            _model.IsErrorMessageVisible = value;
            OnPropertyChanged(nameof(IsErrorMessageVisible));
        }
    }

#pragma warning disable CA1030
    public event PropertyChangedEventHandler? PropertyChanged;
#pragma warning restore CA1030

    protected void OnPropertyChanged(string name) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));


    /// <summary>
    /// The sender must be a Wpf.Ui Button, or the cast below yields null and throws. The button
    /// stays disabled for the whole attempt, which blocks a second concurrent sign-in. It is
    /// re-enabled after a validation failure or once SignIn returns, whether or not sign-in
    /// succeeded.
    /// </summary>
    public async void Clicked(object sender)
    {
        var loginButton = sender as Button;
        loginButton!.IsEnabled = false;
        if (!RequestValidatorBase.IsValid<SignInCardModel, SignInRequestValidator>(_model!))
        {
            loginButton.IsEnabled = true;
            return;
        }

        await _model.SignIn(LoginSuccessAction!);
        loginButton.IsEnabled = true;
    }
}
