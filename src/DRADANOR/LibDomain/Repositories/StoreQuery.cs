using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace DRADANOR.LibDomain.Repositories
{
    /// <summary>
    /// A query over the records in memory whose filters are run the way a database runs them.
    /// </summary>
    public class StoreQuery<T> : IOrderedQueryable<T>
    {
        public StoreQuery(IQueryProvider provider, Expression expression)
        {
            Provider = provider;
            Expression = expression;
        }

        public Type ElementType => typeof(T);
        public Expression Expression { get; }
        public IQueryProvider Provider { get; }

        public IEnumerator<T> GetEnumerator() => Provider.Execute<IEnumerable<T>>(Expression).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Rewrites a query before the in-memory provider runs it, so that a method or member of a
    /// missing value gives the default (false, null) instead of an exception: x.Email.Equals(v)
    /// on a record with no Email does not match.
    /// </summary>
    public class StoreQueryProvider : ExpressionVisitor, IQueryProvider
    {
        private readonly IQueryProvider _inner;
        private int _lambda;

        public StoreQueryProvider(IQueryProvider inner)
        {
            _inner = inner;
        }

        public IQueryable CreateQuery(Expression expression)
        {
            var type = typeof(StoreQuery<>).MakeGenericType(expression.Type.GetGenericArguments()[0]);
            return (IQueryable)Activator.CreateInstance(type, this, expression);
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) => new StoreQuery<TElement>(this, expression);

        public object Execute(Expression expression) => _inner.Execute(Visit(expression));

        public TResult Execute<TResult>(Expression expression) => _inner.Execute<TResult>(Visit(expression));

        #region Visit

        protected override Expression VisitLambda<TDelegate>(Expression<TDelegate> node)
        {
            _lambda++;
            var result = base.VisitLambda(node);
            _lambda--;
            return result;
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            var call = (MethodCallExpression)base.VisitMethodCall(node);
            var target = call.Object ?? (call.Method.IsDefined(typeof(ExtensionAttribute), false) ? call.Arguments[0] : null);
            return Guard(target, call);
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            var member = (MemberExpression)base.VisitMember(node);
            return Guard(member.Expression, member);
        }

        /// <summary>
        /// Inside the filters only: target == null ? default : node.
        /// </summary>
        private Expression Guard(Expression target, Expression node)
        {
            if (_lambda == 0 || target == null || target.Type.IsValueType
                || target is ConstantExpression || target is ParameterExpression) return node;
            var isNull = Expression.ReferenceEqual(target, Expression.Constant(null, target.Type));
            return Expression.Condition(isNull, Expression.Default(node.Type), node);
        }

        #endregion
    }
}
