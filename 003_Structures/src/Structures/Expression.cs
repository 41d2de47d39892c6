namespace FourqlParser.Structures
{
	/// <summary>
	/// Represents simplified expression.
	/// </summary>
	public abstract class Expression : OutputSource
	{
		/// <summary>
		/// Interface for structures with accepting visitors.
		/// </summary>
		/// <typeparam name="R">visitor result</typeparam>
		public interface Visitor<R>
		{
			/// <summary>
			/// One method per concrete expression kind. A new kind needs a method here and a
			/// default in AbstractVisitor.
			/// </summary>
			R visitLiteral(Literal literal);
			R visitNeg(NegExpression negExpr);
			R visitModule(ModuleExpression moduleExpr);
			R visitAnd(AndExpression andExpr);
			R visitOr(OrExpression orExpr);
			R visitExists(ExistsExpression exExpr);
			R visitAll(AllExpression allExpr);
		}

		/// <summary>
		/// Accepts visitor.
		/// </summary>
		/// <typeparam name="R">visitor result</typeparam>
		/// <param name="visitor">visitor to accept</param>
		/// <returns>visitor accepting result</returns>
		public abstract R Accept<R>(Visitor<R> visitor);

		/// <summary>
		/// Abstract visitor class that provides default visitors for all structures.
		/// </summary>
		public abstract class AbstractVisitor<R> : Visitor<R>
		{
			/// <summary>
			/// Returned for every kind that a subclass does not override, so visitors override only
			/// the kinds they handle.
			/// </summary>
			protected abstract R defaultValue();

			public virtual R visitLiteral(Literal literal)
			{
				return defaultValue();
			}

			public virtual R visitNeg(NegExpression negExpr)
			{
				return defaultValue();
			}

			public virtual R visitModule(ModuleExpression moduleExpr)
			{
				return defaultValue();
			}

			public virtual R visitAnd(AndExpression andExpr)
			{
				return defaultValue();
			}

			public virtual R visitOr(OrExpression orExpr)
			{
				return defaultValue();
			}

			public virtual R visitExists(ExistsExpression exExpr)
			{
				return defaultValue();
			}

			public virtual R visitAll(AllExpression allExpr)
			{
				return defaultValue();
			}
		}
	}
}
