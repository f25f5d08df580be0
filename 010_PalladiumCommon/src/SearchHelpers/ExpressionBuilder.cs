/*
 * Declares an empty class that is visible only within its own assembly.
 */
using System.Linq.Expressions;

namespace Palladium.Common.SearchHelpers
{
    class ExpressionBuilder
    {
    }
}
