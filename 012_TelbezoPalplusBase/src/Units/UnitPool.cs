/*
 * Caches Unit objects under a key built from symbol, digits and precision, so asking twice for the
 * same unit text returns the same object, and changes made to it are seen by every caller. GetUnit
 * looks in the pool first. On a miss it creates the unit, either straight from UnitFactory for a
 * known symbol or by parsing the text as an expression, and then stores it. Reads and writes to
 * the pool are serialized by a lock on the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Telbezo.Palplus.Base.Units
{
    public static class UnitPool
    {
        static readonly Dictionary<string, Unit> unitPool = new Dictionary<string, Unit>();
        /// <summary>
        /// Declared after unitPool, so the pool already exists when this initializer runs. The
        /// empty symbol is cached like any other unit.
        /// </summary>
        public static readonly Unit NoUnit = GetUnit("");

        public static Unit GetUnit(string unit)
        {
            // Uses the highest allowed precision, 15.
            return GetUnit(unit, 15);
        }

        /// <summary>
        /// Looks up the first component symbol of the pooled unit and returns the pooled unit for
        /// that symbol. An empty first symbol is rejected only when the unit has at most one
        /// component.
        /// </summary>
        public static Unit GetSIUnit(string unit)
        {
            var atomicValueUnit = GetUnit(unit);
            var symbolForSISearch = atomicValueUnit.GetUnits()[0];
            var numberOfUnitsInSIUnitComposition = atomicValueUnit.GetUnits().Length;
            if (string.IsNullOrEmpty(symbolForSISearch) && numberOfUnitsInSIUnitComposition <= 1)
                throw new UnitException("no SI unit found!");
            return GetUnit(symbolForSISearch);
        }

        public static Unit GetUnit(string unit, short precision)
        {
            // Precision above 15 is rejected. Digits are always passed as 15, and a null text is
            // treated as the empty symbol.
            if (precision > 15)
                throw new ArgumentOutOfRangeException("precision");
            unit = unit ?? string.Empty;
            var pooledUnit = FindInPool(unit, 15, precision);
            Unit unitObject;
            if (pooledUnit != null)
                unitObject = pooledUnit;
            else
            {
                unitObject = Create(unit, 15, precision);
                AddToPool(unitObject);
            }
            return unitObject;
        }

        /// <summary>
        /// Builds the same key as FindInPool, because UnitSymbol was set to the requested text in
        /// Create. For example, "m/s2" at precision 15 gives the key "m/s2|15|15".
        /// </summary>
        static void AddToPool(Unit unitObject)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(unitObject.UnitSymbol);
            stringBuilder.Append('|');
            stringBuilder.Append(unitObject.Digits);
            stringBuilder.Append('|');
            stringBuilder.Append(unitObject.Precision);
            lock (unitPool)
            {
                var key = stringBuilder.ToString();
                // Two threads may both miss the pool and each create the unit. This check keeps
                // the first one stored, but the later caller still returns its own object.
                if (unitPool.ContainsKey(key))
                    return;
                unitPool.Add(key, unitObject);
            }
        }

        static Unit FindInPool(string unit, short digits, short precision)
        {
            Unit pooledUnit;
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(unit);
            stringBuilder.Append('|');
            stringBuilder.Append(digits);
            stringBuilder.Append('|');
            stringBuilder.Append(precision);
            lock (unitPool)
                unitPool.TryGetValue(stringBuilder.ToString(), out pooledUnit);
            return pooledUnit;
        }

        static Unit Create(string unit, short digits, short precision)
        {
            Unit createdUnit;
            // Known symbols skip parsing; any other text, such as "m/s2", goes through
            // UnitParserEval. Both paths then set the symbol, precision and digits, so the pool
            // key matches the request.
            if (UnitFactory.ContainsUnit(unit))
            {
                createdUnit = UnitFactory.GetUnit(unit);
                createdUnit.UnitSymbol = unit;
                createdUnit.Precision = precision;
                createdUnit.Digits = digits;
            }
            else
            {
                var expressionParser = new UnitParserEval(unit);
                createdUnit = expressionParser.Evaluate;
                createdUnit.UnitSymbol = unit;
                createdUnit.Precision = precision;
                createdUnit.Digits = digits;
            }
            return createdUnit;
        }
    }
}
