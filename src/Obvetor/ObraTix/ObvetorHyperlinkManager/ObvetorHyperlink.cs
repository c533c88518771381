using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Obvetor.ObraTix.ObvetorHyperlinkManager
{
    /// <summary>
    /// Obiekt hyperlinka OBVETOR.
    /// </summary>
    public class ObvetorHyperlink
    {
        public static readonly String ObvetorHyperlinkPrefix = "swd://";
        private HyperlinkAction action;
        private HyperlinkSubAction subAction;
        private IDictionary<String, String> parameters;
        private String originalHyperLink;

        /// <summary>
        /// Tworzy obiekt akcji hyperlinka OBVETOR.
        /// </summary>
        /// <param name="action">Akcja na hyperlinku OBVETOR.</param>
        /// <param name="subAction">Akcja dodatkowa na hyperlinku OBVETOR.</param>
        /// <param name="parameters">Parametry dodawkowe przekazane.</param>
        public ObvetorHyperlink(HyperlinkAction action, HyperlinkSubAction subAction, IDictionary<String, String> parameters) : 
            this(action, subAction, parameters, null) { }

        /// <summary>
        /// Tworzy obiekt akcji hyperlinka OBVETOR.
        /// </summary>
        /// <param name="action">Akcja na hyperlinku OBVETOR.</param>
        /// <param name="subAction">Akcja dodatkowa na hyperlinku OBVETOR.</param>
        /// <param name="parameters">Parametry dodawkowe przekazane.</param>
        /// <param name="originalHyperLink">Oryginalny hiperlink w formacie OBVETOR.</param>
        public ObvetorHyperlink(HyperlinkAction action, HyperlinkSubAction subAction, IDictionary<String, String> parameters, String originalHyperLink)
        {
            this.action = action;
            this.parameters = parameters;
            this.subAction = subAction;
            this.originalHyperLink = originalHyperLink;
        }

        /// <summary>
        /// Parametry dodawkowe.
        /// </summary>
        public IDictionary<String, String> Parameters
        {
            get { return this.parameters; }
        }

        /// <summary>
        /// Akcja dodatkowa na hyperlinku OBVETOR.
        /// </summary>
        public HyperlinkSubAction SubAction
        {
            get { return this.subAction; }
        }

        /// <summary>
        /// Akcja na hyperlinku OBVETOR.
        /// </summary>
        public HyperlinkAction Action
        {
            get { return this.action; }
        }

        /// <summary>
        /// Oryginalny hiperlink w formacie OBVETOR.
        /// </summary>
        public String OriginalHyperLink
        {
            get
            {
                return originalHyperLink;
            }
        }


        /// <summary>
        /// Zwraca Hyperlinka w formacie jaką obsługuje mechanizm hyperlinków OBVETOR.
        /// </summary>
        /// <returns>Hyperlink OBVETOR do dalszej obróbki.</returns>
        public String GetHyperlinkString()
        {
            StringBuilder hyperlinkBuilder = new StringBuilder();
            hyperlinkBuilder.Append(ObvetorHyperlinkPrefix);
            hyperlinkBuilder.Append(Enum.GetName(typeof(HyperlinkAction), this.action));
            hyperlinkBuilder.Append(String.Format("?subaction={0}",Enum.GetName(typeof(HyperlinkSubAction),this.subAction)));
            if (this.parameters != null && this.parameters.Count > 0)
            {
                foreach (var parametr in this.parameters)
                {
                    // Keys and values are appended without escaping, so a value holding "&" or "="
                    // will not parse back into the same pairs.
                    hyperlinkBuilder.Append(String.Format("&{0}={1}",parametr.Key,parametr.Value));
                }
            }
            return hyperlinkBuilder.ToString();

        }
    }
}
