/*
 * Builds the table of 66 report and attachment types, each a two-character code paired with a
 * description of the document, such as a plan of treatment, a prescription or radiology films.
 * Numeric codes from 03 to 77 are added first in ascending order, with gaps. Alphanumeric codes
 * from A3 to XP follow, also in ascending order. The whole table is built in the constructor, and
 * each instance gets its own new list.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ReportTypeCode : IDENTIFIER_LIST
    {
        public ReportTypeCode()
        {
            // Assigning a new list here replaces anything _identifiers held before, so the table
            // holds only the entries added below.
            _identifiers = new List<IDENTIFIER>();
            // Codes 03 to 15 cover treatment and assessment documents. They keep their leading
            // zeros, since 03 and 3 are different strings.
            _identifiers.Add(new IDENTIFIER("03","Report Justifying Treatment Beyond Utilization Guidelines"));
            _identifiers.Add(new IDENTIFIER("04","Drugs Administered"));
            _identifiers.Add(new IDENTIFIER("05","Treatment Diagnosis"));
            _identifiers.Add(new IDENTIFIER("06","Initial Assessment"));
            _identifiers.Add(new IDENTIFIER("07","Functional Goals"));
            _identifiers.Add(new IDENTIFIER("08","Plan of Treatment"));
            _identifiers.Add(new IDENTIFIER("09","Progress Report"));
            _identifiers.Add(new IDENTIFIER("10","Continued Treatment"));
            _identifiers.Add(new IDENTIFIER("11","Chemical Analysis"));
            _identifiers.Add(new IDENTIFIER("13","Certified Test Report"));
            _identifiers.Add(new IDENTIFIER("15","Justification for Admission"));
            _identifiers.Add(new IDENTIFIER("21","Recovery Plan"));
            // Codes 48, 55 and 59 are benefit letters and a rental agreement rather than clinical
            // reports.
            _identifiers.Add(new IDENTIFIER("48","Social Security Benefit Letter"));
            _identifiers.Add(new IDENTIFIER("55","Rental Agreement"));
            _identifiers.Add(new IDENTIFIER("59","Benefit Letter"));
            _identifiers.Add(new IDENTIFIER("77","Support Data for Verification"));
            // Alphanumeric codes start here. Letter-then-digit codes such as A3 sort before letter
            // pairs such as AM because digits come before letters.
            _identifiers.Add(new IDENTIFIER("A3","Allergies/Sensitivities Document"));
            _identifiers.Add(new IDENTIFIER("A4","Autopsy Report"));
            // AS and AT also appear in ProviderCode with other meanings, Assistant Surgeon and
            // Attending, so codes must be read against this table.
            _identifiers.Add(new IDENTIFIER("AM","Ambulance Certification"));
            _identifiers.Add(new IDENTIFIER("AS","Admission Summary"));
            _identifiers.Add(new IDENTIFIER("AT","Purchase Order Attachment"));
            _identifiers.Add(new IDENTIFIER("B2","Prescription"));
            _identifiers.Add(new IDENTIFIER("B3","Physician Order"));
            _identifiers.Add(new IDENTIFIER("BR","Benchmark Testing Results"));
            _identifiers.Add(new IDENTIFIER("BS","Baseline"));
            _identifiers.Add(new IDENTIFIER("BT","Blanket Test Results"));
            _identifiers.Add(new IDENTIFIER("CB","Chiropractic Justification"));
            _identifiers.Add(new IDENTIFIER("CK","Consent Form(s)"));
            _identifiers.Add(new IDENTIFIER("D2","Drug Profile Document"));
            _identifiers.Add(new IDENTIFIER("DA","Dental Models"));
            _identifiers.Add(new IDENTIFIER("DB","Durable Medical Equipment Prescription"));
            _identifiers.Add(new IDENTIFIER("DG","Diagnostic Report"));
            _identifiers.Add(new IDENTIFIER("DJ","Discharge Monitoring Report"));
            _identifiers.Add(new IDENTIFIER("DS","Discharge Summary"));
            _identifiers.Add(new IDENTIFIER("FM","Family Medical History Document"));
            _identifiers.Add(new IDENTIFIER("HC","Health Certificate"));
            _identifiers.Add(new IDENTIFIER("HR","Health Clinic Records"));
            _identifiers.Add(new IDENTIFIER("I5","Immunization Record"));
            _identifiers.Add(new IDENTIFIER("IR","State School Immunization Records"));
            _identifiers.Add(new IDENTIFIER("LA","Laboratory Results"));
            _identifiers.Add(new IDENTIFIER("M1","Medical Record Attachment"));
            _identifiers.Add(new IDENTIFIER("NN","Nursing Notes"));
            _identifiers.Add(new IDENTIFIER("OB","Operative Note"));
            // OC, OX and RX all concern oxygen therapy: OC and RX are averaging reports, with RX
            // for the renewable form, and OX is the therapy certification.
            _identifiers.Add(new IDENTIFIER("OC","Oxygen Content Averaging Report"));
            _identifiers.Add(new IDENTIFIER("OD","Orders and Treatments Document"));
            _identifiers.Add(new IDENTIFIER("OE","Objective Physical Examination Document"));
            _identifiers.Add(new IDENTIFIER("OX","Oxygen Therapy Certification"));
            // P4 to P7 are pathology, history and periodontal documents. PE, PO and PZ are
            // certifications, with PN holding the physical therapy notes that sit beside PZ's
            // certification.
            _identifiers.Add(new IDENTIFIER("P4","Pathology Report"));
            _identifiers.Add(new IDENTIFIER("P5","Patient Medical History Document"));
            _identifiers.Add(new IDENTIFIER("P6","Periodontal Charts"));
            _identifiers.Add(new IDENTIFIER("P7","Periodontal Reports"));
            _identifiers.Add(new IDENTIFIER("PE","Parnteral or Enteral Certification"));
            _identifiers.Add(new IDENTIFIER("PN","Physical Therapy Notes"));
            _identifiers.Add(new IDENTIFIER("PO","Prosthetics or Orthotic Certification"));
            _identifiers.Add(new IDENTIFIER("PQ","Paramedical Results"));
            _identifiers.Add(new IDENTIFIER("PY","Physicians Report"));
            _identifiers.Add(new IDENTIFIER("PZ","Physical Therapy Certification"));
            _identifiers.Add(new IDENTIFIER("QC","Cause and Corrective Action Report"));
            _identifiers.Add(new IDENTIFIER("QR","Quality Report"));
            // RB holds radiology films, and RR holds the written radiology reports.
            _identifiers.Add(new IDENTIFIER("RB","Radiology Films"));
            _identifiers.Add(new IDENTIFIER("RR","Radiology Reports"));
            _identifiers.Add(new IDENTIFIER("RT","Report of Tests and Analysis Report"));
            _identifiers.Add(new IDENTIFIER("RX","Renewable Oxygen Content Averaging Report"));
            _identifiers.Add(new IDENTIFIER("SG","Symptoms Document"));
            _identifiers.Add(new IDENTIFIER("V5","Death Notification"));
            // XP is the highest code, so the ascending order holds through to the end of the list.
            _identifiers.Add(new IDENTIFIER("XP","Photographs"));
        }
    }
}
