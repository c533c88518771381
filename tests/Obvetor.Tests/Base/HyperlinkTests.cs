using System;
using System.Collections.Generic;
using Obvetor.ObraTix.ObvetorHyperlinkManager;
using Xunit;

namespace Obvetor.Tests.Base
{
    public class HyperlinkTests
    {
        /// <summary>
        /// The list is static because the manager, not the test, creates KogEdit instances, so
        /// results are gathered in one shared list.
        /// </summary>
        static readonly List<ObvetorHyperlink> executed = new List<ObvetorHyperlink>();

        public class KogEdit : IHyperlinkExecute
        {
            public void ExecuteLink(ObvetorHyperlink hyperlink)
            {
                executed.Add(hyperlink);
            }
        }

        class Manager : AbstractObvetorHyperlinkManager
        {
            public override void DoRegistrations()
            {
                RegisterAction<KogEdit>(HyperlinkAction.KOG, HyperlinkSubAction.Edit, "karta KOG");
                RegisterAction<KogEdit>(HyperlinkAction.Dial, HyperlinkSubAction.None, "wybieranie");
            }
        }

        [Fact]
        public void Open_ParsesActionSubActionAndParametersAndRunsTheRegisteredType()
        {
            executed.Clear();
            Manager manager = new Manager { Enabled = true };
            // The lowercase "kog" still parses as KOG. The subaction comes from the query, and the
            // other query keys become Parameters.
            manager.Open("swd://kog?subaction=Edit&id=15&ou=3");
            // With no subaction in the string, the SubAction is None.
            manager.Open("swd://Dial");
            // The unknown action "Nothing" runs no handler and throws nothing.
            manager.Open("swd://Nothing?subaction=Edit&id=1");

            Assert.Equal(2, executed.Count);
            Assert.Equal(HyperlinkAction.KOG, executed[0].Action);
            Assert.Equal(HyperlinkSubAction.Edit, executed[0].SubAction);
            Assert.Equal("15", executed[0].Parameters["id"]);
            Assert.Equal("3", executed[0].Parameters["ou"]);
            Assert.Equal(HyperlinkAction.Dial, executed[1].Action);
            Assert.Equal(HyperlinkSubAction.None, executed[1].SubAction);
        }

        [Fact]
        public void Open_WhileDisabled_QueuesUntilEnabled()
        {
            executed.Clear();
            Manager manager = new Manager();
            // The string is built from a hyperlink object. Enabled is left at its default here, so
            // the link is held rather than run.
            manager.Open(new ObvetorHyperlink(HyperlinkAction.KOG, HyperlinkSubAction.Edit,
                new Dictionary<string, string> { { "id", "8" } }).GetHyperlinkString());
            Assert.Empty(executed);

            // Turning Enabled on runs the held link at once.
            manager.Enabled = true;
            Assert.Equal("8", Assert.Single(executed).Parameters["id"]);
            Assert.True(manager.Enabled);
        }

        [Fact]
        public void Open_WithNothingRegisteredForTheSubAction_Throws()
        {
            Manager manager = new Manager { Enabled = true };
            // KOG is registered only for Edit, so View throws NotImplementedException.
            Assert.Throws<NotImplementedException>(() => manager.Open("swd://KOG?subaction=View"));
        }

        [Fact]
        public void Open_AfterALinkWithNothingRegistered_RunsTheNextLink()
        {
            executed.Clear();
            Manager manager = new Manager { Enabled = true };
            Assert.Throws<NotImplementedException>(() => manager.Open("swd://KOG?subaction=View"));

            // The earlier failure does not block the manager: the next link still runs.
            manager.Open("swd://Dial");
            Assert.Equal(HyperlinkAction.Dial, Assert.Single(executed).Action);
        }
    }
}
