/*
 * Base for mappers that handle one property of a merge model. It builds a dotted model id from an
 * optional parent id and the subclass's property name. It also translates between enumeration
 * values and display texts by looking up an XSD simple type through the personal XSD data
 * provider. The public helpers check their arguments and turn blank input or an unknown element
 * into null, then pass the work to private string overloads.
 */
namespace Common.Business.Lohn.Mapper.Merge
{
	using System;
	using Common.Business.Lohn.Data.Contract;
	using Common.Business.Lohn.Data.Provider.Contract;

	internal abstract class MergeMapper<T> : Mapper<T>
	{
		private string _modelId;

		internal MergeMapper(string modelId, IPersonalXsdDataProvider personalXsdDataProvider)
			: base(personalXsdDataProvider)
		{
			// PersonalPropertyName is read here in the base constructor, so a subclass override
			// runs before the subclass constructor body and must not rely on the subclass's own
			// fields. Parent "A" with property "B" gives "A.B"; a blank parent gives "B".
			if (!string.IsNullOrWhiteSpace(modelId))
			{
				this._modelId = string.Format("{0}.{1}", modelId, this.PersonalPropertyName);
			}
			else
			{
				this._modelId = this.PersonalPropertyName;
			}
		}

		protected abstract string PersonalPropertyName { get; }

		protected string ModelId
		{
			get
			{
				return this._modelId;
			}
		}

		protected string GetEnumerationText(string elementName, string value)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				throw new ArgumentNullException("elementName");

			if (string.IsNullOrWhiteSpace(value))
				return null;

			XsdSimpleType simpleType = this.PersonalXsdDataProvider.FindSimpleTypeByElementName(elementName);

			if (simpleType == null)
				return null;

			return simpleType.GetEnumerationText(value);
		}

		protected string GetEnumerationValue(string elementName, object text)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				throw new ArgumentNullException("elementName");

			if (text == null)
				return null;

			// Converting to string makes this call bind to the private string overload rather than
			// to this method again.
			return this.GetEnumerationValue(elementName, text.ToString());
		}

		protected string GetEnumerationValue(XsdSimpleType simpleType, object text)
		{
			if (simpleType == null)
				throw new ArgumentNullException("simpleType");

			if (text == null)
				return null;

			return this.GetEnumerationValue(simpleType, text.ToString());
		}

		private string GetEnumerationValue(string elementName, string text)
		{
			if (string.IsNullOrWhiteSpace(elementName))
				throw new ArgumentNullException("elementName");

			if (string.IsNullOrWhiteSpace(text))
				return null;

			XsdSimpleType simpleType = this.PersonalXsdDataProvider.FindSimpleTypeByElementName(elementName);

			if (simpleType == null)
				return null;

			return this.GetEnumerationValue(simpleType, text);
		}

		/// <summary>
		/// Unlike the protected overload, a null simple type yields null here instead of throwing.
		/// </summary>
		private string GetEnumerationValue(XsdSimpleType simpleType, string text)
		{
			if (simpleType == null)
				return null;

			if (string.IsNullOrWhiteSpace(text))
				return null;

			return simpleType.GetEnumerationValue(text);
		}
	}
}
