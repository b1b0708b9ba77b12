-- The rows that answer example/request.x12: station 590, its institution, the vendor of NPI 1234567893,
-- the patient of SSN 123456789 and one authorization for December 2026, with a remark.
INSERT INTO app.State (StateSID, StateAbbrev, StateName) VALUES (51, 'VA', 'VIRGINIA');
INSERT INTO app.Country (CountrySID, FIPSCode, CountryName) VALUES (1, 'US', 'UNITED STATES');
INSERT INTO app.Institution (InstitutionSID, InstitutionIEN, Sta3n, InstitutionName, City, StateAbbrev, Zip)
    VALUES (1, '590', 590, 'HAMPTON VAMC', 'HAMPTON', 'VA', '23667');
INSERT INTO app.FeeVendor (FeeVendorSID, FeeVendorIEN, Sta3n, FeeVendor, City, StateSID, NPI)
    VALUES (1, '77', 590, 'GOOD HEALTH CLINIC', 'NORFOLK', 51, '1234567893');
INSERT INTO app.Patient (PatientSID, PatientIEN, Sta3n, PatientFirstName, PatientLastName, PatientSSN,
    StreetAddress1, City, StateSID, Zip, CountrySID, DateOfBirth, Gender)
    VALUES (1, '7169', 590, 'JOHN', 'DOE', '123456789', '100 MAIN ST', 'HAMPTON', 51, '23667', 1, '1950-01-01', 'M');
INSERT INTO app.FeeAuthorization (FeeAuthorizationSID, FeeAuthorizationIEN, Sta3n, PatientSID, FeeVendorSID,
    FromDate, ToDate, FeeAuthorizationStatus)
    VALUES (1, '321', 590, 1, 1, '2026-12-01', '2026-12-31', 'A');
INSERT INTO app.FeeAuthorizationRemark (FeeAuthorizationSID, Remark) VALUES (1, 'OUTPATIENT VISITS AS NEEDED');
