/*
 * Runs a FluentValidation validator, created fresh on each call, against a value and reports each
 * failure as its own error message under one shared localized title.
 */
using FluentValidation;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts.InfoMessages;

namespace PeltaZa.Validators
{
    static class RequestValidatorBase
    {
        /// <summary>
        /// On success, returns true and posts nothing. On failure, posts one message per error, so
        /// two failing rules give two messages, and returns false.
        /// </summary>
        public static bool IsValid<TData, TValidator>(TData action)
            where TValidator : AbstractValidator<TData>, new()
        {
            TValidator validator = new();
            var validationResult = validator.Validate(action);

            if (validationResult.IsValid)
                return validationResult.IsValid;

            foreach (var error in validationResult.Errors)
            {
                InfoMessagesManager.AddError(
                    MessagesRepository.Instance.Get("RequestValidatorBase_ValidationErrorTitle"),
                    error.ErrorMessage
                );
            }

            return validationResult.IsValid;
        }
    }
}
