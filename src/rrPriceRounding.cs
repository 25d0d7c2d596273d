/*
 * Rounds prices either plainly to a fixed number of decimal places or, when enabled, by up to five
 * tiered rules, each covering prices up to its RangeTo. Calculate walks the rules in order,
 * starting each rule's range just above the previous kept rule's top, and passes the price to
 * RoundPrice. RoundPrice first snaps the price to a multiple and then forces a fixed ending. Rules
 * and options are stored as XML through rrPriceRoundingXml. The enabled state itself is not
 * written; it follows from whether a stored string exists, since Encode yields null when no rule
 * does anything.
 */
using System;
using System.Xml.Serialization;

namespace MELDADEX.APP.Common
{
	/// <summary>Economic price rounding</summary>
	public class rrPriceRounding
	{
		//
		//	Number of multiple/end-price rules
		//
		private const int RuleCount = 5;
		//
		//	Fields
		//
		/// <summary>Whether price rounding is enabled</summary>
		private bool _enabled;
		/// <summary>Rounding decimal places</summary>
		private int _decimalPlaces;
		/// <summary>Rounding lower margin</summary>
		private decimal _rangeFrom;
		/// <summary>Preferred ALU rounding method</summary>
		private rrPriceRoundingMethod _method;
		/// <summary>Item collection</summary>
		private rrPriceRoundingRule[] _rules;

		//
		//	Initialization
		//
		/// <summary>Default constructor</summary>
		/// <param name="decplaces">Number of decimal places</param>
		public rrPriceRounding(int decplaces)
		{
			//	standard values
			this._enabled = false;
			// Negative counts are clamped to zero here, while the DecimalPlaces setter simply
			// ignores them.
			this._decimalPlaces = decplaces < 0 ? 0 : decplaces;
			this._rangeFrom = 0;
			this._method = rrPriceRoundingMethod.Nearest;
			//	initialize rules
			this._rules = new rrPriceRoundingRule[RuleCount];
			// Every slot holds a rule object from the start, and Decode never copies in a null, so
			// the loops below never meet an empty slot.
			for (int i = 0; i < this._rules.Length; i++) this._rules[i] = new rrPriceRoundingRule();
		}
		/// <summary>Constructor to initialize with a string of data</summary>
		/// <param name="decplaces">Number of decimal places</param>
		/// <param name="text">String with data to be encoded</param>
		public rrPriceRounding(int decplaces, String text) : this(decplaces)
		{
			Decode(text);
		}

		//
		//	Properties
		//
		/// <summary><c>true</c> if price rounding is enabled</summary>
		public bool Enabled
		{
			get { return this._enabled; }
			set { this._enabled = value; }
		}
		/// <summary>Specifies ALU preferred rounding method</summary>
		public rrPriceRoundingMethod Method
		{
			get { return this._method; }
			set { this._method = value; }
		}
		/// <summary>Rounding decimal places</summary>
		public int DecimalPlaces
		{
			get { return this._decimalPlaces; }
			set { if (value >= 0) this._decimalPlaces = value; }
		}
		/// <summary>Price rounding processes only items over specidied value - lower values are normally round to decimal places</summary>
		public decimal RangeFrom
		{
			get { return this._rangeFrom; }
			set { if (value >= 0) this._rangeFrom = value; }
		}
		/// <summary>Returns <c>true</c> if the configuration is valid</summary>
		public bool Valid
		{
			get
			{
				for (int i = 0; i < this._rules.Length; i++)
					if (this._rules[i].DoMultiple || this._rules[i].DoEndPrice) return true;
				return false;
			}
		}
		/// <summary>Return number of price rounding/ending rules</summary>
		public int Count { get { return this._rules.Length; } }
		/// <summary>Get a rule by index</summary>
		public rrPriceRoundingRule this[int index] { get { return (index >= 0 && index < this._rules.Length) ? this._rules[index] : null; } }

		//
		//	Methods
		//
		/// <summary>Decode price rounding rules from a string</summary>
		/// <param name="text">String value encoding rules and options</param>
		public void Decode(String text)
		{
			if (!String.IsNullOrEmpty(text))
			{
				rrPriceRoundingXml pr = (rrPriceRoundingXml)ObjectEncoder.TryParse(text, typeof(rrPriceRoundingXml), null);
				if (pr != null && pr.Rules != null)
				{
					// Any successfully parsed string turns rounding on.
					this._enabled = true;
					this._method = pr.Method;
					this._rangeFrom = pr.RangeFrom;
					// Rules are placed into slots by position, and slots beyond the stored list
					// keep their current rules. Encode drops skipped rules, so after a round trip
					// the later rules move into lower slots.
					for (int i = 0; i < this._rules.Length && i < pr.Rules.Count; i++)
						if (pr.Rules[i] != null) this._rules[i] = pr.Rules[i];
				}
			}
		}
		/// <summary>Encode current rules to a string</summary>
		/// <returns>A string representing current rules and options</returns>
		public String Encode()
		{
			if (!Valid) return null;

			rrPriceRoundingRule rule; decimal pf = this._rangeFrom;
			rrPriceRoundingXml pr = new rrPriceRoundingXml();
			pr.Method = this._method;
			pr.RangeFrom = this._rangeFrom;
			for (int i = 0; i < this._rules.Length; i++)
			{
				rule = this._rules[i];
				// Uses the same filter as Calculate: unused rules (RangeTo 0) and rules whose top
				// lies below the current lower bound are dropped, so the stored list holds only
				// ascending ranges.
				if (rule.RangeTo == 0 || rule.RangeTo < pf) continue;
				pr.Rules.Add(rule);
				// The next range starts one cent above this rule's top; for example, tops of 10
				// and 50 give the ranges RangeFrom to 10 and 10.01 to 50.
				pf = rule.RangeTo + 0.01m;
			}
			return ObjectEncoder.ToString(pr);
		}
		/// <summary>Perform price calculation with rounding and pricing rules using specified input</summary>
		/// <param name="val">A value to apply rounding and price ending options</param>
		/// <returns>Processed/rounded input price/value</returns>
		public decimal Calculate(decimal val)
		{
			decimal pLimit;
			// Decimal.Round rounds midpoints to even, so with 2 places 1.005 becomes 1.00.
			if (!this._enabled) return Decimal.Round(val, this._decimalPlaces);

			//	get the rounding range
			if (val < this._rangeFrom) return Decimal.Round(val, this._decimalPlaces);
			pLimit = this._rangeFrom;
			for (int i = 0; i < this._rules.Length; i++)
			{
				rrPriceRoundingRule r = this._rules[i];
				if (r.RangeTo == 0 || r.RangeTo < pLimit) continue;
				// The first kept rule whose top is at or above the price and that has an action
				// wins. For example, with RangeFrom 0 and tops of 10 and 50, a price of 12.37 goes
				// to the second rule.
				if (val <= r.RangeTo && (r.DoMultiple || r.DoEndPrice)) return this.RoundPrice(val, r);
				pLimit = r.RangeTo + 0.01m;
			}
			//
			//	return the base rounding if no thing found
			return Decimal.Round(val, this._decimalPlaces);
		}
		/// <summary>Rounds a price using 'price ending' and multiple options</summary>
		/// <param name="price">Value that should be rounded</param>
		/// <param name="rule">Options to apply on the value</param>
		/// <returns>Rounded value</returns>
		private decimal RoundPrice(decimal price, rrPriceRoundingRule rule)
		{
			decimal ending, t;
			//	Do 'pooling' round-up or down using multiple of input
			if (rule.DoMultiple && rule.MultipleOf != 0m)
			{
				// t scales the price to the smallest decimal unit, so MultipleOf is counted in
				// those units. With 2 places and MultipleOf 5, 12.37 × 100/5 = 247.4, Nearest
				// gives 247, and 247 × 5/100 = 12.35, a multiple of 0.05.
				t = (decimal)Math.Pow(10, this._decimalPlaces);
				price *= t / rule.MultipleOf;
				//	
				switch (this._method)
				{
					case rrPriceRoundingMethod.Up:
						price = Math.Ceiling(price);
						break;
					case rrPriceRoundingMethod.Down:
						price = Math.Floor(price);
						break;
					case rrPriceRoundingMethod.Nearest:
					default:
						// Math.Round on a decimal rounds midpoints to the even integer, so 2.5
						// becomes 2.
						price = Math.Round(price);
						break;
				}
				//
				price *= rule.MultipleOf / t;
			}
			//	Do price ending
			if (rule.DoEndPrice)
			{
				// The loop makes t the smallest power of ten greater than the ending: 1 for
				// endings below 1 such as 0.99 or 0, 10 for 9, and 100 for 99.
				ending = rule.EndPriceWith;
				t = 1;
				for (; ; t *= 10m)
				{
					if (ending < 1m) break;
					ending /= 10m;
				}
				// Subtracting the ending, rounding to a multiple of t and adding the ending back
				// forces the price to finish with it. With an ending of 0.99, 12.35 gives 11.36,
				// which rounds to 11 and becomes 11.99. With an ending of 9, 123 gives 11.4, which
				// rounds to 11 and becomes 119.
				price = (price - rule.EndPriceWith) / t;
				switch (this._method)
				{
					case rrPriceRoundingMethod.Up:
						price = Math.Ceiling(price);
						break;
					case rrPriceRoundingMethod.Down:
						price = Math.Floor(price);
						break;
					case rrPriceRoundingMethod.Nearest:
					default:
						price = Math.Round(price);
						break;
				}
				price = price * t + rule.EndPriceWith;
			}
			//	round using base precision at the end
			return Math.Round(price, this._decimalPlaces);
		}
	}
	/// <summary>Store for price rounding structure</summary>
	[XmlRoot("PriceRounding")]
	public class rrPriceRoundingXml
	{
		/// <summary>Rounding lower margin</summary>
		public decimal RangeFrom;
		/// <summary>Rounding method</summary>
		public rrPriceRoundingMethod Method;
		/// <summary>Item collection</summary>
		private System.Collections.Generic.List<rrPriceRoundingRule> _ls = new System.Collections.Generic.List<rrPriceRoundingRule>();
		/// <summary>Default constructor</summary>
		public rrPriceRoundingXml() { }
		/// <summary>Rules container</summary>
		[XmlArray("Rules"), XmlArrayItem("Rule", typeof(rrPriceRoundingRule))]
		public System.Collections.Generic.List<rrPriceRoundingRule> Rules { get { return _ls; } }
	}
	/// <summary>Rule collection</summary>
	public class rrPriceRoundingRule
	{
		/// <summary>Work at this rule until this upper margin</summary>
		public decimal RangeTo;
		/// <summary>Do price pooling</summary>
		public bool DoMultiple;
		/// <summary>Round up or down to a multiple of this</summary>
		public decimal MultipleOf;
		/// <summary>Perform pricing options - at pooling or at the first rounding action</summary>
		public bool DoEndPrice;
		/// <summary>Value to be placed at the end of the number</summary>
		public decimal EndPriceWith;
	}
}
