/*
 * Adds two FluentValidation rule-builder shortcuts for the rule classes: one fails a sequence that
 * holds any element, the other checks a string against a regular expression.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Extensions
{
    public static class RuleBuilderExtensions
    {
        /// <summary>
        /// Fails when the sequence holds any element.
        /// </summary>
        public static IRuleBuilderOptions<T, IEnumerable<TElement>> NotExists<T, TElement>(this IRuleBuilder<T, IEnumerable<TElement>> ruleBuilder)
            => ruleBuilder.Must(elements => !elements.Any());

        /// <summary>
        /// Hands the expression unchanged to FluentValidation's Matches, so it behaves as that rule
        /// does.
        /// </summary>
        public static IRuleBuilderOptions<T, string> MatchesRegex<T>(this IRuleBuilder<T, string> ruleBuilder, string expression)
            => ruleBuilder.Matches(expression);
    }
}
