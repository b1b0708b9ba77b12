/*
 * Offers three patient lookups: by last name and SSN, by names and an optional birth date, or by
 * PatientSID. Each is forwarded unchanged to SPatientDb, which returns the first matching row or
 * null.
 */
using System;

namespace AAT.Common.BLL
{
    class SPatientLogic
    {
        public static BO.SPatient GetPatientByLastNameAndSSN(string LastName, string Ssn)
        {
            DAL.SPatientDb patientDb = new DAL.SPatientDb();
            return patientDb.GetPatientByLastNameAndSSN(LastName, Ssn);

        }

        public static BO.SPatient GetPatientByNameAndDOB(string LastName, string FirstName, DateTime? DateOfBirth)
        {
            DAL.SPatientDb patientDb = new DAL.SPatientDb();
            return patientDb.GetPatientByNameAndDOB(LastName, FirstName, DateOfBirth);
        }

        /// <summary>
        /// FeeAuthorizationDb calls this to attach the patient to each authorization it reads.
        /// </summary>
        public static BO.SPatient GetPatientById(int PatientSID)
        {
            DAL.SPatientDb patientDb = new DAL.SPatientDb();
            return patientDb.GetPatientById(PatientSID);
        }
    }
}
