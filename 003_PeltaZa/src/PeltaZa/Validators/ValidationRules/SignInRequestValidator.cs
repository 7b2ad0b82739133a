/*
 * Defines the sign-in form rules: a user name of 3 to 20 characters and a password of 7 to 15,
 * each first checked for being non-empty.
 */
using FluentValidation;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.SignInCard;

namespace PeltaZa.Validators.ValidationRules
{
    class SignInRequestValidator : AbstractValidator<SignInCardModel>
    {
        public SignInRequestValidator()
        {
            // Cascade Stop halts at the first failing check, so each property reports at most one
            // error. WithMessage replaces only the MaximumLength message, so a 2-character name
            // gets the library's default length text.
            RuleFor(x => x.UserName)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .MinimumLength(3)
                .MaximumLength(20)
                .WithMessage(MessagesRepository.Instance.Get("SignInRequestValidator_UserName"));

            RuleFor(x => x.Password)
                .Cascade(CascadeMode.Stop)
                .NotEmpty()
                .MinimumLength(7)
                .MaximumLength(15)
                .WithMessage(MessagesRepository.Instance.Get("SignInRequestValidator_Password"));
        }
    }
}
