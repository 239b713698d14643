/*
 * Supplies models to the engine from one School held in SchoolInstance. InitializeModelRetrievers
 * maps each model type name from SchoolEngine to a loader. Each loader except the school's parses
 * the id from a key such as "Student@2" with ModelStorageEngine.ModelKeyExtractor and indexes the
 * matching School dictionary. SchoolInstance must be set before any model is requested.
 */
using System;
using AlneDex.ProcurementProcedureProfile.Math.ModelRetrievers;
using AlneDex.ProcurementProcedureProfile.Math.ModelStorage;
using AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesData;

namespace AlneDex.ProcurementProcedureProfile.Math.Tests.SchoolGradesEngine
{
    public class SchoolModelRetriever : ModelRetriever
    {
        public School SchoolInstance { get; set; }

        protected override void InitializeModelRetrievers()
        {
            ModelRetrievers[SchoolEngine.CMT_School] = GetSchool;
            ModelRetrievers[SchoolEngine.CMT_Course] = GetCourse;
            ModelRetrievers[SchoolEngine.CMT_Subject] = GetSubject;
            ModelRetrievers[SchoolEngine.CMT_Student] = GetStudent;
            ModelRetrievers[SchoolEngine.CMT_Grade] = GetGrade;
        }

        /// <summary>
        /// The key is ignored because the retriever serves exactly one school.
        /// </summary>
        private object GetSchool(string contextModelKey)
        {
            return SchoolInstance;
        }

        /// <summary>
        /// Indexes the dictionary directly, so an id the school does not hold throws
        /// KeyNotFoundException; the same holds for subjects, students and grades.
        /// </summary>
        private object GetCourse(string contextModelKey)
        {
            var id = ModelStorageEngine.ModelKeyExtractor(contextModelKey);
            var course = this.SchoolInstance.Courses[id];

            return course;
        }

        private object GetSubject(string contextModelKey)
        {
            var id = ModelStorageEngine.ModelKeyExtractor(contextModelKey);
            var subject = this.SchoolInstance.Subjects[id];

            return subject;
        }

        private object GetStudent(string contextModelKey)
        {
            long id = ModelStorageEngine.ModelKeyExtractor(contextModelKey);
            Student student = this.SchoolInstance.Students[id];

            return student;
        }

        private object GetGrade(string contextModelKey)
        {
            long id = ModelStorageEngine.ModelKeyExtractor(contextModelKey);
            Grade grade = this.SchoolInstance.Grades[id];

            return grade;
        }
    }
}
