/*
 * Turns a lambda such as () => info.Name into the PropertyInfo it reads, so callers can name a
 * property without a string. GetProperty passes the lambda to GetMemberInfo, which finds the
 * member in the lambda body, and then rejects any member that is not a property.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace com.galvenex.ExtendedEnum
{
    /// <summary>
    /// Utility class from
    ///   http://stackoverflow.com/questions/200548/how-do-you-do-c-sharp-reflection-with-no-strings-attached
    ///   
    /// </summary>
    public static class ReflectionUtil
    {
        /// <summary>
        /// Provides access to the the PropertyInfo for a type T wrapped in the 
        /// supplied Expression
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static PropertyInfo GetProperty<T>(Expression<Func<T>> expression)
        {
            // The as cast yields null for a field or a method, so only properties pass.
            var m = GetMemberInfo(expression) as PropertyInfo;
            if (m == null)
            {
                throw new ArgumentException("Not a property expression", expression.Name);
            }
            return m;
        }

        private static MemberInfo GetMemberInfo(LambdaExpression lambda)
        {
            if (lambda == null)
            {
                throw new ArgumentException("Not a member expression");
            }

            MemberExpression memberExpr = null;

            // A Convert node wraps the member access when the property value is converted to fit
            // Func<T>, for example an int property read through Func<object>.
            if (lambda.Body.NodeType == ExpressionType.Convert)
            {
                memberExpr = ((UnaryExpression)lambda.Body).Operand as MemberExpression;
            }
            else if (lambda.Body.NodeType == ExpressionType.MemberAccess)
            {
                memberExpr = lambda.Body as MemberExpression;
            }
            else if (lambda.Body.NodeType == ExpressionType.Call)
            {
                // A call yields a MethodInfo, which GetProperty then rejects.
                return ((MethodCallExpression)lambda.Body).Method;
            }

            if (memberExpr == null)
            {
                throw new ArgumentException("Not a member access");
            }
            return memberExpr.Member;
        }
    }
}
