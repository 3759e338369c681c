using System;
using System.Linq.Expressions;
using System.Reflection;

namespace com.galvenex.EnumMetadata.Core
{
    public static class ReflectionUtil
    {
        public static PropertyInfo GetProperty<T>(Expression<Func<T>> expression)
        {
            // Method call bodies yield a MethodInfo, which the cast rejects here.
            PropertyInfo property = GetMemberInfo(expression) as PropertyInfo;
            if (property == null)
            {
                // expression is not null-checked before reading Name, so a null lambda fails here
                // before GetMemberInfo can report it.
                throw new ArgumentException("Not a property expression", expression.Name);
            }
            return property;
        }
        private static MemberInfo GetMemberInfo(LambdaExpression lambda)
        {
            if (lambda == null)
            {
                throw new ArgumentException("Not a member expression");
            }
            MemberExpression accessor = null;

            // if member access is for value buried in an object under the lambda expression's closure (i.e. for parameter, unboxing action)
            if (lambda.Body.NodeType == ExpressionType.Convert)
            {
                // Value-type properties get boxed when the lambda returns object, wrapping the
                // member access in a Convert node.
                accessor = ((UnaryExpression)lambda.Body).Operand as MemberExpression;
            }
            else if (lambda.Body.NodeType == ExpressionType.MemberAccess) // if member access is directly from lambda expression closure
            {
                accessor = lambda.Body as MemberExpression;
            }
            else if (lambda.Body.NodeType == ExpressionType.Call) //for method info, for example...we want the method itself, not the result of the method call!!
            {
                return ((MethodCallExpression)lambda.Body).Method;
            }

            if (accessor == null)
            {
                throw new ArgumentException("Not a member access");
            }
            return accessor.Member;
        }
    }
}
