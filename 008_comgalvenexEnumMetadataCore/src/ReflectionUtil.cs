/*
 * Resolves a lambda such as () => obj.Name to the reflected member it reads, and
 * EnumMetadataHelper uses only that member's name. GetMemberInfo accepts a plain member access or
 * a Convert around one. It also accepts a method call, but the resulting MethodInfo then fails the
 * PropertyInfo check in GetProperty.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace com.galvenex.EnumMetadata.Core
{
    public static class ReflectionUtil
    {
        public static PropertyInfo GetProperty<T>(Expression<Func<T>> expression)
        {
            var member = GetMemberInfo(expression) as PropertyInfo;
            if (member == null)
            {
                // expression.Name is the lambda's own name, which is usually null for lambdas.
                throw new ArgumentException("Not a property expression", expression.Name);
            }

            return member;
        }

        private static MemberInfo GetMemberInfo(LambdaExpression lambda)
        {
            if (lambda == null)
            {
                throw new ArgumentException("Not a member expression");
            }

            MemberExpression memberExpr = null;

            // A Convert node appears when the property's value is converted to T, for example
            // boxing to object.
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
