using DRADANOR.LibDomain.Extensions;

namespace DRADANOR.LibDomain.Types
{
    /// <summary>
    /// Grant types of a token request, parsed from its text by name; None is what an unknown
    /// name gives.
    /// </summary>
    public enum GrantType
    {
        None,
        Password,
        Special,
        Environ,
        Token
    }

    public static class GrantTypeExtensions
    {
        public static bool IsPassword(this GrantType type) => type.In(GrantType.Password);
        public static bool IsPasswordSpecial(this GrantType type) => type.In(GrantType.Special);
        public static bool IsPasswordEnviron(this GrantType type) => type.In(GrantType.Environ);
        public static bool IsPasswordToken(this GrantType type) => type.In(GrantType.Token);
    }
}
