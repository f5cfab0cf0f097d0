/*
 * Sorts single characters of formula text into separators, with variants that also accept an
 * opening or a closing parenthesis, and gives RtFitting an initialization hook run by its static
 * constructor.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace RtFitting.Units
{
    using RtFunctionSeries.Units;
    using RtRichLabel.Units;
    using RtParseFkt.Units;
    using RtMath.Units;
    using RtInterpolationCalculations.Units;
    using RtVectors.Units;
    using RtGraph2D.Units;
    using RtUndoStack.Units;
    using RtStringFunctions.Units;
    using RtSeries.Units;
    using RtIO.Units;
    using RtLocalize.Units;
    using RtAxis.Units;

    public sealed partial class RtFitting
    {
        static RtFitting()
        {
            InitializeFitting();
        }

        /// <summary>
        /// True only for the five operators + - * / ^; letters, digits, spaces, '.' and both
        /// parentheses return false.
        /// </summary>
        internal static bool IsSeparator(char Ch)
        {
            switch (Ch)
            {
                case '+':
                case '-':
                case '*':
                case '/':
                case '^':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Adds '(' to the operators, so in "a*(b)" both '*' and '(' qualify but ')' does not.
        /// </summary>
        internal static bool IsLeftSeparator(char Ch)
        {
            return IsSeparator(Ch) || (Ch == '(');
        }

        /// <summary>
        /// Mirror of IsLeftSeparator: ')' qualifies, '(' does not.
        /// </summary>
        internal static bool IsRightSeparator(char Ch)
        {
            return IsSeparator(Ch) || (Ch == ')');
        }

        public static void InitializeFitting()
        {
        }

        private class FittingTypeDeclarations
        {
            private TRtFittingFunctionArgs TRtFittingFunctionArgs;
            private TRtFittingFunctionHandler TRtFittingFunctionHandler;
            private TRtFittingCornerHandler TRtFittingCornerHandler;
            private TRtSimplexFit TRtSimplexFit;
        }
    }
}
