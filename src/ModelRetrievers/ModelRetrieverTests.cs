/*
 * Tests SchoolModelRetriever through the engine: a course key with an id that the empty school
 * does not hold should make the lookup throw.
 */
using System;
using NUnit.Framework;
using System.Collections.Generic;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.ModelRetrievers
{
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

        /// <summary>
        /// A key whose id the school does not hold fails in the retriever.
        /// </summary>
        [Test]
        public void ModelRetriever_GetModel_UnknownIdThrows()
        {
            SchoolEngine engine = SchoolEngine.Factory(new School());

            // GetCourse indexes School.Courses, a Dictionary, so the missing id 99 raises
            // KeyNotFoundException and nothing catches it on the way out.
            Assert.Throws<KeyNotFoundException>(
                () => engine.GetModel<Course>(SchoolEngine.CMT_Course, CourseExecutionItem.ModelKeyFactory(99)));
        }
    }
}
