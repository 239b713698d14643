using System;
using NUnit.Framework;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.ModelRetrievers
{
    /// <summary>
    /// Empty fixture for model retrievers; setup and teardown hooks are present but do nothing yet.
    /// </summary>
    [TestFixture]
    public class ModelRetrieverTests
    {
        #region Setup/TearDown
        [SetUp]
        public void TestSetUp()
        {
        }

        [TearDown]
        public void TestTearDown()
        {
        }

        [TestFixtureSetUp]
        public void FixtureSetUp()
        {
        }

        [TestFixtureTearDown]
        public void FixtureTearDown()
        {
        }
        #endregion
    }
}
