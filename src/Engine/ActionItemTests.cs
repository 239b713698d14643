/*
 * An NUnit fixture whose per-test and fixture-level setup and teardown hooks are all empty and
 * which declares no test methods, so running it executes nothing.
 */
using System;
using NUnit.Framework;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.Engine
{
    [TestFixture]
    public class ActionItemTests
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
