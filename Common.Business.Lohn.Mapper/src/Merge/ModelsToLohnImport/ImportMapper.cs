/*
 * Turns a sequence of merge models into a flat list of named Import entries. The constructor
 * stores a company number, network member id, billing month and Sofortmeldung value. MapLazy
 * writes these as four fixed header entries, then filters each model through CanBeModelImported.
 * Each remaining model is dispatched by its CLR Type to one AddAs method, which formats ValueUse
 * as a string. A model whose type matches no branch aborts the whole mapping with an exception.
 */
namespace Common.Business.Lohn.Mapper.Merge.ModelsToLohnImport
{
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Contract.Models;
	using Common.Business.Lohn.Data.Extension;
	using Common.Business.Lohn.Data.Provider.Contract;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// The result is returned through an object cast of the built List&lt;Import&gt;, so T must be
	/// a type that this list instance can be cast to.
	/// </summary>
	internal class ImportMapper<T> : ModelsToImportMapper<T> where T : IEnumerable<Import>
	{
		#region Fields

		/// <summary>
		/// These four values are set once in the constructor and used only to write the header
		/// entries at the start of every mapped list.
		/// </summary>
		private DateTime? _abrechnungsMonat = null;

		private uint _mandantenNr = default(uint);

		private string _networkMemberId = default(string);

		private string _sofortmeldung = default(string);

		#endregion Fields

		#region Constructors

		internal ImportMapper(uint mandantenNr, string networkMemberId, DateTime? abrechnungsMonat, string sofortmeldung, IEnumerable<MergeModel> models, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(null, models, personalXsdDataProvider)
		{
			_mandantenNr = mandantenNr;
			_networkMemberId = networkMemberId;
			_abrechnungsMonat = abrechnungsMonat;
			_sofortmeldung = sofortmeldung;
		}

		#endregion Constructors

		#region Properties

		protected override string PersonalPropertyName => null;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Delegates to MapLazy, so both return the same fully built list and nothing is deferred.
		/// </summary>
		public override T Map()
		{
			return MapLazy();
		}

		public override T MapLazy()
		{
			// Null or empty Models yields default(T), which is null for reference types, with no
			// header entries. A non-empty set still gets the four headers even if no model passes
			// the filter.
			if (Models == null || Models.Count() == 0)
			{
				return default(T);
			}

			var imports = new List<Import>();

			// Header entries always come first, in this fixed order, before any model entry. Blank
			// values become empty strings.
			imports.Add(new Import("Firma", _mandantenNr.ToString()));
			imports.Add(new Import("AbrMonat", _abrechnungsMonat.ToYearMonthString().IsNullOrWhiteSpaceToEmpty()));
			imports.Add(new Import("NetworkmemberId", _networkMemberId.IsNullOrWhiteSpaceToEmpty()));
			imports.Add(new Import("Sofortmeldung", _sofortmeldung.IsNullOrWhiteSpaceToEmpty()));

			foreach (var model in Models)
			{
				if (CanBeModelImported(model))
				{
					// Types are compared exactly, so a model of type uint? matches none of the
					// branches and reaches the exception.
					if (model.Type.Equals(typeof(uint)))
					{
						AddAsUInt(imports, model);
					}
					else if (model.Type.Equals(typeof(string)))
					{
						AddAsString(imports, model);
					}
					else if (model.Type.Equals(typeof(DateTime)))
					{
						AddAsDate(imports, model);
					}
					else if (model.Type.Equals(typeof(decimal)))
					{
						// Only a model named Lohnsteuerfaktor, matched case-insensitively, goes to
						// the ToDecimalString3 formatter. All other decimals use ToDecimalString.
						if (model.Name.Equals("Lohnsteuerfaktor", StringComparison.OrdinalIgnoreCase))
						{
							AddAsDecimal3(imports, model);
						}
						else
						{
							AddAsDecimal(imports, model);
						}
					}
					else if (model.Type.Equals(typeof(bool)))
					{
						AddAsBoolean(imports, model);
					}
					else if (model.Type.Equals(typeof(Enum)) || model.Type.BaseType.Equals(typeof(Enum)))
					{
						// Reached for System.Enum itself or for any concrete enum type, whose
						// BaseType is System.Enum.
						AddAsEnum(imports, model);
					}
					else
					{
						// Throwing here discards every entry collected so far, including the
						// headers.
						throw new NotImplementedException("model.Type");
					}
				}
			}

			return (T)(object)imports.AsEnumerable();
		}

		private void AddAsBoolean(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			// ImportPosition -1 means no position is given, so the two-argument Import constructor
			// is used. Each AddAs method follows this same pattern.
			if (model.ImportPosition == -1)
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToBitString().IsNullOrWhiteSpaceToEmpty()));
			}
			else
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToBitString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
			}
		}

		private void AddAsDate(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			if (model.ImportPosition == -1)
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToDateString().IsNullOrWhiteSpaceToEmpty()));
			}
			else
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToDateString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
			}
		}

		private void AddAsDecimal(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			if (model.ImportPosition == -1)
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString().IsNullOrWhiteSpaceToEmpty()));
			}
			else
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
			}
		}

		private void AddAsDecimal3(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			if (model.ImportPosition == -1)
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString3().IsNullOrWhiteSpaceToEmpty()));
			}
			else
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToDecimalString3().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
			}
		}

		private void AddAsEnum(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			// Ausnahme: Geburtsland wird immer auf Laenderschluessel gemappt.
			if (!string.IsNullOrWhiteSpace(model.Name) && model.Name.Equals("Geburtsland", StringComparison.OrdinalIgnoreCase) && model.Type == typeof(LaenderkennzeichenSType))
			{
				if (model.ValueUse != null)
				{
					if (model.SimpleType != null && model.SimpleType.Restriction != null)
					{
						// If the restriction is not a LaenderkennzeichenXsdSimpleTypeRestriction,
						// the conversion is not specified, or the lookup returns -1, the method
						// returns without adding any entry for this model.
						if (model.SimpleType.Restriction is LaenderkennzeichenXsdSimpleTypeRestriction restriction)
						{
							var laenderkennzeichenSType = model.ValueUse.ToLaenderkennzeichenSType(model.Name, PersonalXsdDataProvider, out bool laenderkennzeichenSpecified);

							if (laenderkennzeichenSpecified)
							{
								var laenderschluessel = restriction.GetLaenderschluesselAsInt(laenderkennzeichenSType);

								if (laenderschluessel != -1)
								{
									imports.Add(new Import(model.ImportName, laenderschluessel.ToString()));
									return;
								}
							}
						}
					}
				}
				else
				{
					// A null Geburtsland still produces an entry, with an empty value. Both
					// special cases ignore ImportPosition.
					imports.Add(new Import(model.ImportName, string.Empty));
					return;
				}
			}
			// Ausnahme: Grösseres Mapping
			else if (!string.IsNullOrWhiteSpace(model.Name) && model.Name.Equals("Hauptbeschaeftigung", StringComparison.OrdinalIgnoreCase))
			{
				var hauptbeschaeftigungSpecified = true;
				// The initial true is always overwritten by the out argument.
				var hauptbeschaeftigung = GetEnumerationValue(model).ToEnum<HauptbeschaeftigungSType>(out hauptbeschaeftigungSpecified);

				if (hauptbeschaeftigungSpecified)
				{
					var importValue = default(string);

					// J maps to an empty string, N to "0" and Y to "1". Any other value leaves
					// importValue null, and no entry is added.
					switch (hauptbeschaeftigung)
					{
						case HauptbeschaeftigungSType.J:
						{
							importValue = string.Empty;
							break;
						}
						case HauptbeschaeftigungSType.N:
						{
							importValue = "0";
							break;
						}
						case HauptbeschaeftigungSType.Y:
						{
							importValue = "1";
							break;
						}
					}

					if (importValue != null)
					{
						imports.Add(new Import(model.ImportName, importValue));
						return;
					}
				}
			}
			else
			{
				if (model.ImportPosition == -1)
				{
					imports.Add(new Import(model.ImportName, GetEnumerationValue(model).IsNullOrWhiteSpaceToEmpty()));
				}
				else
				{
					imports.Add(new Import(model.ImportName, GetEnumerationValue(model).IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
				}
			}
		}

		private void AddAsString(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			if (model.ImportPosition == -1)
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.IsNullOrWhiteSpaceToEmpty()));
			}
			else
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
			}
		}

		private void AddAsUInt(List<Import> imports, MergeModel model)
		{
			if (imports == null || model == null)
			{
				return;
			}

			if (model.ImportPosition == -1)
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToUIntString().IsNullOrWhiteSpaceToEmpty()));
			}
			else
			{
				imports.Add(new Import(model.ImportName, model.ValueUse.ToUIntString().IsNullOrWhiteSpaceToEmpty(), model.ImportPosition));
			}
		}

		/// <summary>
		/// Rejects null models, blank ImportName and the names KVKasseBez and RVKasseBez in any
		/// casing. Rejected models add nothing to the list.
		/// </summary>
		private bool CanBeModelImported(MergeModel model)
		{
			if (model == null)
			{
				return false;
			}
			else
			{
				if (string.IsNullOrWhiteSpace(model.ImportName))
				{
					return false;
				}
				else if (model.ImportName.Equals("KVKasseBez", StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
				else if (model.ImportName.Equals("RVKasseBez", StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		#endregion Methods
	}
}
