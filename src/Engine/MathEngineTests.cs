using System;
using NUnit.Framework;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.Engine
{
    /// <summary>
    /// Empty fixture for the math engine; the setup and teardown hooks run nothing, so each test
    /// must build its own state.
    /// </summary>
    [TestFixture]
    public class MathEngineTests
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
