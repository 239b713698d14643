using System;
using NUnit.Framework;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.Engine
{
    /// <summary>
    /// Empty fixture for simple model storage; the setup and teardown hooks run nothing yet.
    /// </summary>
    [TestFixture]
    public class SimpleModelStorageTests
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
