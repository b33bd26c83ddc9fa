using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Utils;
using System.Linq;

namespace DRADANOR.LibDomain.Validations
{
    /// <summary>
    /// Brazilian documents: CPF (11 digits) and CNPJ (14 digits), stored as digits only.
    /// </summary>
    public static class DoctoValidation
    {
        public static string GetDoctoBack(string docto)
        {
            return docto.SoDigitos();
        }

        /// <summary>
        /// Throws when the document is neither a CPF nor a CNPJ with the right check digits.
        /// </summary>
        public static bool IsDoctoValid(string docto)
        {
            var digits = docto.SoDigitos();
            // CPF weights run from 2 up to 11; CNPJ weights run from 2 to 9 and start again.
            var maxWeight = digits.Length == 11 ? 11 : 9;
            var isValid = (digits.Length == 11 || digits.Length == 14)
                && GetCheckDigit(digits[..^2], maxWeight) == digits[^2]
                && GetCheckDigit(digits[..^1], maxWeight) == digits[^1];
            CheckUtil.That(!isValid, nameof(docto), "docto invalid");
            return isValid;
        }

        private static char GetCheckDigit(string digits, int maxWeight)
        {
            int weight = 2, sum = 0;
            foreach (var digit in digits.Reverse())
            {
                sum += (digit - '0') * weight;
                weight = weight == maxWeight ? 2 : weight + 1;
            }
            var rest = sum % 11;
            return (char)('0' + (rest < 2 ? 0 : 11 - rest));
        }
    }
}
