/*
 * Pins the length limits that SignInRequestValidator enforces on the sign-in card's user name and
 * password, and checks that RequestValidatorBase.IsValid accepts a card with valid values.
 */
using PeltaZa.Controls.SignInCard;
using PeltaZa.Validators;
using PeltaZa.Validators.ValidationRules;
using Xunit;

namespace PeltaZa.Tests.App;

/// <summary>The rules the sign-in card checks before it asks the server for a session.</summary>
public class SignInRequestValidatorTests
{
    /// <summary>
    /// Each theory changes one field and keeps the other valid, so a failing case points at the
    /// changed field.
    /// </summary>
    private static bool IsValid(string userName, string password) =>
        new SignInRequestValidator().Validate(new SignInCardModel { UserName = userName, Password = password }).IsValid;

    [Fact]
    public void ValidCredentials_PassTheCheckBeforeSignIn() =>
        Assert.True(RequestValidatorBase.IsValid<SignInCardModel, SignInRequestValidator>(new SignInCardModel { UserName = "cashier", Password = "secret12" }));

    /// <summary>
    /// These are the boundary cases: 2 and 21 characters fail, while 3 and 20 pass.
    /// </summary>
    [Theory]
    [InlineData("ab", false)]
    [InlineData("abc", true)]
    [InlineData("abcdefghijklmnopqrst", true)]
    [InlineData("abcdefghijklmnopqrstu", false)]
    public void UserName_HoldsThreeToTwentyCharacters(string userName, bool valid) =>
        Assert.Equal(valid, IsValid(userName, "secret12"));

    /// <summary>
    /// These are the boundary cases: 6 and 16 characters fail, while 7 and 15 pass.
    /// </summary>
    [Theory]
    [InlineData("secret", false)]
    [InlineData("secret1", true)]
    [InlineData("secret123456789", true)]
    [InlineData("secret1234567890", false)]
    public void Password_HoldsSevenToFifteenCharacters(string password, bool valid) =>
        Assert.Equal(valid, IsValid("cashier", password));
}
