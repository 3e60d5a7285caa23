/*
 * Builds one pairing validator from XML documents. Each element named subjectItem with a non-empty
 * name attribute becomes a regex-based rule, whose designators are the texts of its candidateItem
 * descendants. The rules from all documents are merged into a single sequence for CodeOfPairing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Base.Pairing
{
	public class RegexBasedPairingValidatorFactory
	{
		public static IPairingValidator FromXmlDocuments(IEnumerable<XDocument> xmlDocuments, string subjectItem, string candidateItem)
		{
			// The query is deferred and CreateRulesFrom is an iterator, so a document without a
			// root throws only once the rules are enumerated.
			return new CodeOfPairing(from doc in xmlDocuments
			from rule in CreateRulesFrom(doc, subjectItem, candidateItem)
			select rule);
		}

		private static IEnumerable<IPairingRule> CreateRulesFrom(XDocument document, string subjectItem, string candidateItem)
		{
			XElement rootnode = document?.Root;
			if (rootnode == null) {
				throw new PalOperationFailedException($"Document {document} contains no useful data");
			}
			// Matches on local name only, ignoring namespaces; the root itself is never matched.
			List<XElement> nodelist = rootnode.DescendantNodes().OfType<XElement>().Where(node => node.Name.LocalName.Equals(subjectItem)).ToList();
			foreach (XElement ruleElement in nodelist) {
				string ruleName = ruleElement.Attribute("name")?.Value ?? string.Empty;
				if (string.IsNullOrEmpty(ruleName)) {
					continue;
				}
				PairingPossibility ruleType = GetRuleTypeFromString(ruleElement.Attribute("rule")?.Value ?? string.Empty);
				IEnumerable<string> designators = from desc in ruleElement.Descendants()
				where desc.Name.LocalName.Equals(candidateItem)
				select desc.Value;
				yield return new RegexBasedPairingRule(ruleType, ruleName, designators);
			}
		}

		private static PairingPossibility GetRuleTypeFromString(string attributeValue)
		{
			// A missing rule attribute means Allowed; case is ignored, so "DENY" gives Denied and
			// "block" gives NotSpecified.
			if (string.IsNullOrEmpty(attributeValue) || attributeValue.ToLower() == "allow") {
				return PairingPossibility.Allowed;
			}
			if (attributeValue.ToLower() == "deny") {
				return PairingPossibility.Denied;
			}
			return PairingPossibility.NotSpecified;
		}
	}
}
