/*
 * An NUnit fixture with empty per-test and fixture-level setup and teardown hooks and no test
 * methods, so NUnit finds nothing to run in it.
 */
using System;
using NUnit.Framework;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.Engine
{
    [TestFixture]
    public class EntityStorageHandlerTests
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
