/*
 * Combines the units of two parsed subtrees by an operator, building a new composite each time
 * NodeUnit is read.
 */
using System;

namespace Telbezo.Palplus.Base.Units
{
	internal class UnitParserBinaryNode : UnitParserNode
	{
		private readonly string op;
		private readonly UnitParserTree left;
		private readonly UnitParserTree right;

		public override Unit NodeUnit
		{
			get
			{
				UnitComposition result = new UnitComposition(true);
				switch (op)
				{
					case "*":
						result.AddToMultiplierUnits(left.NodeUnit);
						result.AddToMultiplierUnits(right.NodeUnit);
						break;
					case "/":
						result.AddToMultiplierUnits(left.NodeUnit);
						result.AddToDivisorUnits(right.NodeUnit);
						break;
					case "^":
						// The right operand's value is the exponent, rounded half to even by
						// Math.Round: 2.5 adds left twice, 0.4 adds nothing and leaves an empty
						// composite, and -3 adds three divisors. Exactly 0 or NaN fails both tests
						// and yields a UnitConstant.
						if (right.NodeUnit.Value > 0)
						{
							for (int i = 1; i <= Math.Round(right.NodeUnit.Value); i++)
							{
								result.AddToMultiplierUnits(left.NodeUnit);
							}
						}
						else
						{
							if (right.NodeUnit.Value < 0)
							{
								for (int i = 1; i <= Math.Round(-right.NodeUnit.Value); i++)
								{
									result.AddToDivisorUnits(left.NodeUnit);
								}
							}
							else
							{
								return new UnitConstant();
							}
						}
						break;
					default:
						// The operator is only checked here, when NodeUnit is read, not in the
						// constructor.
						throw new UnitException("Unknown operator: " + op);
				}
				return result;
			}
		}

		public UnitParserBinaryNode(string oper, UnitParserTree lhst, UnitParserTree rhst)
		{
			left = lhst;
			right = rhst;
			op = oper;
		}
	}
}
