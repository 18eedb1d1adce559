/*
 * Keeps one unit for each unit class of a project, filled with defaults in the constructor;
 * SetSystemUnit replaces the unit of the class the given unit carries, and GetSystemUnit reads it
 * back.
 */
using System.Collections.Generic;

namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// The units a project shows its values in, one for each physical quantity (SI units in a new project)
	/// </summary>
	public class ProjectUnits
	{
		private readonly Dictionary<UNIT_CLASS, Unit> _systemUnits = new Dictionary<UNIT_CLASS, Unit>();

		public ProjectUnits()
		{
			// Each class set here has an entry, so GetSystemUnit on it succeeds; the nothing class
			// gets an empty name.
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_NOTHING, string.Empty));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_ANGLE, "°"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_AREA, "mm²"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_CURRENCY, "EUR"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_LENGTH, "mm"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_MASS, "kg"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_TIME, "s"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_LENGTHDENSITY, "kg/m"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_RESISTANCE, "Ω"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_RESISTIVITY, "Ω·m"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_VOLTAGE, "V"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_CURRENT, "A"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_CAPACITY, "F"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_POWER, "W"));
			SetSystemUnit(new Unit(UNIT_CLASS.UNIT_CLASS_TEMPERATURE, "°C"));
		}

		public Unit GetSystemUnit(UNIT_CLASS unitClass)
		{
			// A class that was never set throws KeyNotFoundException.
			return _systemUnits[unitClass];
		}

		public void SetSystemUnit(Unit unit)
		{
			// Keyed by the unit's own class, so a second unit of the same class replaces the
			// first.
			_systemUnits[unit.UnitClass] = unit;
		}
	}
}
