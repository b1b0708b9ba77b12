-- PostgreSQL stand-in for the SQL Server database: the tables, and one function per stored procedure
-- the code calls (App.usp_* from X12Engine, dbo.usp_* from AAT.Common), with the parameter names the
-- code passes and the result columns it reads. Every parameter defaults to NULL, since the client
-- leaves out a parameter whose value is null. Loading it again starts both schemas afresh.

DROP SCHEMA IF EXISTS app CASCADE;
DROP SCHEMA IF EXISTS dbo CASCADE;
CREATE SCHEMA app;
CREATE SCHEMA dbo;

-- SQL Server's getdate(), for the plain INSERT INTO App.ARPSQueue.
CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql AS $$ SELECT localtimestamp $$;

-- Tables: app holds the lookups that both schemas read, and X12Engine's logs; dbo holds AAT.Common's.

CREATE TABLE app.State (StateSID integer PRIMARY KEY, StateAbbrev text, StateName text);
CREATE TABLE app.Country (CountrySID integer PRIMARY KEY, FIPSCode text, CountryName text);

CREATE TABLE app.Institution (
    InstitutionSID integer PRIMARY KEY, InstitutionIEN text, Sta3n integer, InstitutionName text,
    StreetAddress1 text, StreetAddress2 text, City text, StateAbbrev text, Zip text);

CREATE TABLE app.Patient (
    PatientSID integer PRIMARY KEY, PatientIEN text, Sta3n integer, PatientFirstName text, PatientLastName text,
    PatientSSN text, StreetAddress1 text, StreetAddress2 text, StreetAddress3 text, City text,
    StateSID integer, Zip text, PostalCode text, CountrySID integer, DateOfBirth timestamp, Gender text,
    EnteredIntoFileDate timestamp, LastUpdated timestamp, VistaName text);

CREATE TABLE app.FeeVendor (
    FeeVendorSID integer PRIMARY KEY, FeeVendorIEN text, Sta3n integer, FeeVendor text, StreetAddress text,
    StreetAddress2 text, City text, StateSID integer, ZipCode text, NPI text, IDNumber text,
    MedicareIDNumber text, TaxIDSSNIndicator text, TaxonomyCode text);

CREATE TABLE app.FeeAuthorization (
    FeeAuthorizationSID integer PRIMARY KEY, FeeAuthorizationIEN text, Sta3n integer, PatientSID integer,
    FeeVendorSID integer, FeeProgramSID integer, FromDate timestamp, ToDate timestamp,
    AdmissionDate timestamp, FeeAuthorizationStatus text);

CREATE TABLE app.FeeAuthorizationRemark (FeeAuthorizationSID integer, Remark text);

CREATE TABLE app.RequestLog (
    RequestId serial PRIMARY KEY, RequestReceived timestamp, UAK text, MessageText text, PatientSID integer,
    FeeVendorIDNumber text);

CREATE TABLE app.ResponseLog (
    ResponseId serial PRIMARY KEY, RequestId integer, ResponseSent timestamp, Sta3n integer,
    FeeAuthorizationSIDs text, RequestStatus text, AdminReferenceNumber text, VendorQualifier text,
    FeeVendorID text, PatientFullName text, EventTraceNumber text, GroupControlNumber text, LogEvent text,
    MessageText text, AuthorizationCount integer);

CREATE TABLE app.ARPSQueue (RequestId integer, StationId integer, DateTimeReceived timestamp, QueueId integer);

CREATE TABLE dbo.Request (
    RequestSID serial PRIMARY KEY, RequestID integer, RequestReceived timestamp, StartDate timestamp,
    EndDate timestamp, HCCHRequestID integer, UAK text, MessageText text, PatientSID integer,
    FeeVendorSID integer, ServiceTypeCode text);

CREATE TABLE dbo.Response (
    ResponseID serial PRIMARY KEY, RequestID integer, Sta3n integer, FeeAuthorizationSID integer,
    ResponseSent timestamp DEFAULT localtimestamp, MessageText text);

-- Result rows: a function's parameters and its result columns can't share a name, so the results
-- whose columns repeat a parameter name are typed here.

CREATE TYPE app.AuthorizationRow AS (
    FeeAuthorizationSID integer, FeeAuthorizationIEN text, PatientSID integer, PatientIEN text,
    FeeVendorSID integer, Sta3n integer, FromDate timestamp, ToDate timestamp, AdmissionDate timestamp,
    FeeAuthorizationStatus text);
CREATE TYPE app.InstitutionRow AS (Sta3n integer, InstitutionName text);
CREATE TYPE app.PatientRow AS (
    PatientSID integer, Sta3n integer, PatientFirstName text, PatientLastName text, PatientSSN text,
    StreetAddress1 text, StreetAddress2 text, City text, Zip text, PostalCode text, DateOfBirth timestamp,
    Gender text, CountrySID integer, StateSID integer);
CREATE TYPE app.VendorRow AS (FeeVendorSID integer, Sta3n integer);

CREATE TYPE dbo.FeeAuthorizationRow AS (
    FeeAuthorizationSID integer, FeeAuthorizationIEN text, PatientSID integer, PatientIEN text, Sta3n integer,
    FromDate timestamp, ToDate timestamp, FeeProgramSID integer, FeeVendorSID integer);
CREATE TYPE dbo.InstitutionRow AS (
    InstitutionSID integer, InstitutionIEN text, Sta3n integer, InstitutionName text, StreetAddress1 text,
    StreetAddress2 text, City text, StateAbbrev text, Zip text);
CREATE TYPE dbo.PatientRow AS (
    PatientSID integer, PatientIEN text, Sta3n integer, PatientFirstName text, PatientLastName text,
    PatientSSN text, StreetAddress1 text, StreetAddress2 text, StreetAddress3 text, City text, State text,
    PostalCode text, Country text, DateOfBirth timestamp, Gender text, EnteredIntoFileDate timestamp,
    LastUpdated timestamp, VistaName text);
CREATE TYPE dbo.VendorRow AS (
    FeeVendorSID integer, FeeVendorIEN text, Sta3n integer, FeeVendor text, StreetAddress text,
    StreetAddress2 text, City text, StateSID integer, StateAbbrev text, ZipCode text, NPI text, IDNumber text,
    TaxIDSSNIndicator text, TaxonomyCode text);

-- app: X12Engine (AuthorizationManager). Inside a function body a parameter is named with the
-- function's name in front, since a bare name means the table's column of that name.

-- The authorizations of a vendor, patient and station whose period overlaps the request's dates and
-- whose admission date lies in the admission range, where those are given.
CREATE FUNCTION app.usp_GetAuthorizations(FeeVendorSID integer DEFAULT NULL, PatientSID integer DEFAULT NULL,
    Sta3n integer DEFAULT NULL, FromDate timestamp DEFAULT NULL, ToDate timestamp DEFAULT NULL,
    AdmissionDateFrom timestamp DEFAULT NULL, AdmissionDateTo timestamp DEFAULT NULL)
RETURNS SETOF app.AuthorizationRow LANGUAGE sql AS $$
    SELECT a.FeeAuthorizationSID, a.FeeAuthorizationIEN, a.PatientSID, p.PatientIEN, a.FeeVendorSID, a.Sta3n,
           a.FromDate, a.ToDate, a.AdmissionDate, a.FeeAuthorizationStatus
    FROM app.FeeAuthorization a LEFT JOIN app.Patient p ON p.PatientSID = a.PatientSID
    WHERE a.FeeVendorSID = usp_GetAuthorizations.FeeVendorSID
      AND a.PatientSID = usp_GetAuthorizations.PatientSID
      AND a.Sta3n = usp_GetAuthorizations.Sta3n
      AND (usp_GetAuthorizations.FromDate IS NULL OR a.ToDate >= usp_GetAuthorizations.FromDate)
      AND (usp_GetAuthorizations.ToDate IS NULL OR a.FromDate <= usp_GetAuthorizations.ToDate)
      AND (AdmissionDateFrom IS NULL OR a.AdmissionDate >= AdmissionDateFrom)
      AND (AdmissionDateTo IS NULL OR a.AdmissionDate <= AdmissionDateTo)
    ORDER BY a.FeeAuthorizationSID
$$;

CREATE FUNCTION app.usp_GetAuthorizationRemarks(FeeAuthorizationSID bigint DEFAULT NULL,
    PatientSID integer DEFAULT NULL, Sta3n bigint DEFAULT NULL)
RETURNS TABLE (FeeAuthoriationRemark text) LANGUAGE sql AS $$
    SELECT r.Remark FROM app.FeeAuthorizationRemark r
    WHERE r.FeeAuthorizationSID = usp_GetAuthorizationRemarks.FeeAuthorizationSID
$$;

-- InstitutionCode is taken as the code passes it; the station alone picks its institution here.
CREATE FUNCTION app.usp_GetInstitutionById(Sta3n integer DEFAULT NULL, InstitutionCode text DEFAULT NULL)
RETURNS SETOF app.InstitutionRow LANGUAGE sql AS $$
    SELECT i.Sta3n, i.InstitutionName FROM app.Institution i
    WHERE i.Sta3n = usp_GetInstitutionById.Sta3n ORDER BY i.InstitutionSID
$$;

-- The patient (by SSN) and vendor (by any of its ids) pairs that have an authorization in the dates given.
CREATE FUNCTION app.usp_GetPatientVendor(PatientId text DEFAULT NULL, FromDate timestamp DEFAULT NULL,
    ToDate timestamp DEFAULT NULL, AdmissionDateFrom timestamp DEFAULT NULL,
    AdmissionDateTo timestamp DEFAULT NULL, IDNumber text DEFAULT NULL, NPI text DEFAULT NULL,
    MedicareIDNumber text DEFAULT NULL)
RETURNS TABLE (PatientSID integer, FeeVendorSID integer) LANGUAGE sql AS $$
    SELECT DISTINCT a.PatientSID, a.FeeVendorSID
    FROM app.FeeAuthorization a
    JOIN app.Patient p ON p.PatientSID = a.PatientSID
    JOIN app.FeeVendor v ON v.FeeVendorSID = a.FeeVendorSID
    WHERE p.PatientSSN = PatientId
      AND (v.IDNumber = usp_GetPatientVendor.IDNumber OR v.NPI = usp_GetPatientVendor.NPI
           OR v.MedicareIDNumber = usp_GetPatientVendor.MedicareIDNumber)
      AND (usp_GetPatientVendor.FromDate IS NULL OR a.ToDate >= usp_GetPatientVendor.FromDate)
      AND (usp_GetPatientVendor.ToDate IS NULL OR a.FromDate <= usp_GetPatientVendor.ToDate)
      AND (AdmissionDateFrom IS NULL OR a.AdmissionDate >= AdmissionDateFrom)
      AND (AdmissionDateTo IS NULL OR a.AdmissionDate <= AdmissionDateTo)
$$;

CREATE FUNCTION app.usp_GetPatientBySID(PatientSID integer DEFAULT NULL)
RETURNS SETOF app.PatientRow LANGUAGE sql AS $$
    SELECT p.PatientSID, p.Sta3n, p.PatientFirstName, p.PatientLastName, p.PatientSSN, p.StreetAddress1,
           p.StreetAddress2, p.City, p.Zip, p.PostalCode, p.DateOfBirth, p.Gender, p.CountrySID, p.StateSID
    FROM app.Patient p WHERE p.PatientSID = usp_GetPatientBySID.PatientSID
$$;

-- A station of 0 or none means any station.
CREATE FUNCTION app.usp_GetPatient(PatientSSN text DEFAULT NULL, Sta3n integer DEFAULT NULL)
RETURNS SETOF app.PatientRow LANGUAGE sql AS $$
    SELECT p.PatientSID, p.Sta3n, p.PatientFirstName, p.PatientLastName, p.PatientSSN, p.StreetAddress1,
           p.StreetAddress2, p.City, p.Zip, p.PostalCode, p.DateOfBirth, p.Gender, p.CountrySID, p.StateSID
    FROM app.Patient p
    WHERE p.PatientSSN = usp_GetPatient.PatientSSN
      AND (coalesce(usp_GetPatient.Sta3n, 0) = 0 OR p.Sta3n = usp_GetPatient.Sta3n)
    ORDER BY p.PatientSID
$$;

CREATE FUNCTION app.usp_GetVendorBySID(FeeVendorSID integer DEFAULT NULL)
RETURNS SETOF app.VendorRow LANGUAGE sql AS $$
    SELECT v.FeeVendorSID, v.Sta3n FROM app.FeeVendor v WHERE v.FeeVendorSID = usp_GetVendorBySID.FeeVendorSID
$$;

CREATE FUNCTION app.usp_GetVendorByIDNumber(IDNumber text DEFAULT NULL)
RETURNS SETOF app.VendorRow LANGUAGE sql AS $$
    SELECT v.FeeVendorSID, v.Sta3n FROM app.FeeVendor v
    WHERE v.IDNumber = usp_GetVendorByIDNumber.IDNumber ORDER BY v.FeeVendorSID
$$;

CREATE FUNCTION app.usp_GetVendorByMedicareIDNumber(MedicareIDNumber text DEFAULT NULL)
RETURNS SETOF app.VendorRow LANGUAGE sql AS $$
    SELECT v.FeeVendorSID, v.Sta3n FROM app.FeeVendor v
    WHERE v.MedicareIDNumber = usp_GetVendorByMedicareIDNumber.MedicareIDNumber ORDER BY v.FeeVendorSID
$$;

CREATE FUNCTION app.usp_GetVendorByNPI(NPI text DEFAULT NULL)
RETURNS SETOF app.VendorRow LANGUAGE sql AS $$
    SELECT v.FeeVendorSID, v.Sta3n FROM app.FeeVendor v
    WHERE v.NPI = usp_GetVendorByNPI.NPI ORDER BY v.FeeVendorSID
$$;

CREATE FUNCTION app.usp_GetPatientCountryCode(CountrySID integer DEFAULT NULL)
RETURNS TABLE (FIPSCode text) LANGUAGE sql AS $$
    SELECT c.FIPSCode FROM app.Country c WHERE c.CountrySID = usp_GetPatientCountryCode.CountrySID
$$;

CREATE FUNCTION app.usp_GetPatientStateCode(StateSID integer DEFAULT NULL)
RETURNS TABLE (StateAbbrev text) LANGUAGE sql AS $$
    SELECT s.StateAbbrev FROM app.State s WHERE s.StateSID = usp_GetPatientStateCode.StateSID
$$;

-- RequestId is taken as the code passes it (0 for a new request); the log gives the new id.
CREATE FUNCTION app.usp_SaveRequestLog(RequestId integer DEFAULT NULL, RequestReceived timestamp DEFAULT NULL,
    UAK text DEFAULT NULL, MessageText text DEFAULT NULL, PatientSID integer DEFAULT NULL,
    FeeVendorIDNumber text DEFAULT NULL)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO app.RequestLog (RequestReceived, UAK, MessageText, PatientSID, FeeVendorIDNumber)
    VALUES (RequestReceived, UAK, MessageText, PatientSID, FeeVendorIDNumber)
    RETURNING RequestId
$$;

CREATE FUNCTION app.usp_SaveResponseLog(RequestId integer DEFAULT NULL, ResponseSent timestamp DEFAULT NULL,
    Sta3n integer DEFAULT NULL, FeeAuthorizationSIDs text DEFAULT NULL, RequestStatus text DEFAULT NULL,
    AdminReferenceNumber text DEFAULT NULL, VendorQualifier text DEFAULT NULL, FeeVendorID text DEFAULT NULL,
    PatientFullName text DEFAULT NULL, EventTraceNumber text DEFAULT NULL, GroupControlNumber text DEFAULT NULL,
    LogEvent text DEFAULT NULL, MessageText text DEFAULT NULL, AuthorizationCount integer DEFAULT NULL)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO app.ResponseLog (RequestId, ResponseSent, Sta3n, FeeAuthorizationSIDs, RequestStatus,
        AdminReferenceNumber, VendorQualifier, FeeVendorID, PatientFullName, EventTraceNumber,
        GroupControlNumber, LogEvent, MessageText, AuthorizationCount)
    VALUES (RequestId, ResponseSent, Sta3n, FeeAuthorizationSIDs, RequestStatus, AdminReferenceNumber,
        VendorQualifier, FeeVendorID, PatientFullName, EventTraceNumber, GroupControlNumber, LogEvent,
        MessageText, AuthorizationCount)
    RETURNING ResponseId
$$;

-- dbo: AAT.Common. It reads the same patients, vendors, institutions and authorizations as app.

CREATE FUNCTION dbo.usp_GetFeeAuthorizationByUAK(Sta3n integer DEFAULT NULL,
    FeeAuthorizationIEN text DEFAULT NULL, PatientIEN text DEFAULT NULL)
RETURNS SETOF dbo.FeeAuthorizationRow LANGUAGE sql AS $$
    SELECT a.FeeAuthorizationSID, a.FeeAuthorizationIEN, a.PatientSID, p.PatientIEN, a.Sta3n, a.FromDate,
           a.ToDate, a.FeeProgramSID, a.FeeVendorSID
    FROM app.FeeAuthorization a JOIN app.Patient p ON p.PatientSID = a.PatientSID
    WHERE a.Sta3n = usp_GetFeeAuthorizationByUAK.Sta3n
      AND a.FeeAuthorizationIEN = usp_GetFeeAuthorizationByUAK.FeeAuthorizationIEN
      AND p.PatientIEN = usp_GetFeeAuthorizationByUAK.PatientIEN
$$;

-- The patient's authorizations from the vendor whose period overlaps the dates.
CREATE FUNCTION dbo.usp_GetFeeAuthorizationByPVS(PatientSID integer DEFAULT NULL,
    FeeVendorSID integer DEFAULT NULL, FromDate timestamp DEFAULT NULL, ToDate timestamp DEFAULT NULL)
RETURNS SETOF dbo.FeeAuthorizationRow LANGUAGE sql AS $$
    SELECT a.FeeAuthorizationSID, a.FeeAuthorizationIEN, a.PatientSID, p.PatientIEN, a.Sta3n, a.FromDate,
           a.ToDate, a.FeeProgramSID, a.FeeVendorSID
    FROM app.FeeAuthorization a LEFT JOIN app.Patient p ON p.PatientSID = a.PatientSID
    WHERE a.PatientSID = usp_GetFeeAuthorizationByPVS.PatientSID
      AND a.FeeVendorSID = usp_GetFeeAuthorizationByPVS.FeeVendorSID
      AND a.ToDate >= usp_GetFeeAuthorizationByPVS.FromDate
      AND a.FromDate <= usp_GetFeeAuthorizationByPVS.ToDate
    ORDER BY a.FeeAuthorizationSID
$$;

CREATE FUNCTION dbo.usp_GetInstitutionById(Sta3n integer DEFAULT NULL)
RETURNS SETOF dbo.InstitutionRow LANGUAGE sql AS $$
    SELECT i.InstitutionSID, i.InstitutionIEN, i.Sta3n, i.InstitutionName, i.StreetAddress1, i.StreetAddress2,
           i.City, i.StateAbbrev, i.Zip
    FROM app.Institution i WHERE i.Sta3n = usp_GetInstitutionById.Sta3n ORDER BY i.InstitutionSID
$$;

CREATE FUNCTION dbo.usp_SaveRequest(RequestID integer DEFAULT NULL, RequestReceived timestamp DEFAULT NULL,
    StartDate timestamp DEFAULT NULL, EndDate timestamp DEFAULT NULL, HCCHRequestID integer DEFAULT NULL,
    UAK text DEFAULT NULL, MessageText text DEFAULT NULL, PatientSID integer DEFAULT NULL,
    FeeVendorSID integer DEFAULT NULL, ServiceTypeCode text DEFAULT NULL)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.Request (RequestID, RequestReceived, StartDate, EndDate, HCCHRequestID, UAK, MessageText,
        PatientSID, FeeVendorSID, ServiceTypeCode)
    VALUES (RequestID, RequestReceived, StartDate, EndDate, HCCHRequestID, UAK, MessageText, PatientSID,
        FeeVendorSID, ServiceTypeCode)
    RETURNING RequestSID
$$;

CREATE FUNCTION dbo.usp_SaveResponse(RequestID integer DEFAULT NULL, Sta3n integer DEFAULT NULL,
    FeeAuthorizationSID integer DEFAULT NULL, MessageText text DEFAULT NULL)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO dbo.Response (RequestID, Sta3n, FeeAuthorizationSID, MessageText)
    VALUES (RequestID, Sta3n, FeeAuthorizationSID, MessageText)
    RETURNING ResponseID
$$;

CREATE FUNCTION dbo.usp_GetVendorByIDNumber(IDNumber text DEFAULT NULL)
RETURNS SETOF dbo.VendorRow LANGUAGE sql AS $$
    SELECT v.FeeVendorSID, v.FeeVendorIEN, v.Sta3n, v.FeeVendor, v.StreetAddress, v.StreetAddress2, v.City,
           v.StateSID, s.StateAbbrev, v.ZipCode, v.NPI, v.IDNumber, v.TaxIDSSNIndicator, v.TaxonomyCode
    FROM app.FeeVendor v LEFT JOIN app.State s ON s.StateSID = v.StateSID
    WHERE v.IDNumber = usp_GetVendorByIDNumber.IDNumber ORDER BY v.FeeVendorSID
$$;

-- A patient's State is its state's abbreviation and its Country its country's FIPS code.
CREATE FUNCTION dbo.usp_GetPatientById(PatientSID integer DEFAULT NULL)
RETURNS SETOF dbo.PatientRow LANGUAGE sql AS $$
    SELECT p.PatientSID, p.PatientIEN, p.Sta3n, p.PatientFirstName, p.PatientLastName, p.PatientSSN,
           p.StreetAddress1, p.StreetAddress2, p.StreetAddress3, p.City, s.StateAbbrev, p.PostalCode,
           c.FIPSCode, p.DateOfBirth, p.Gender, p.EnteredIntoFileDate, p.LastUpdated, p.VistaName
    FROM app.Patient p
    LEFT JOIN app.State s ON s.StateSID = p.StateSID
    LEFT JOIN app.Country c ON c.CountrySID = p.CountrySID
    WHERE p.PatientSID = usp_GetPatientById.PatientSID
$$;

CREATE FUNCTION dbo.usp_GetPatientByLastNameAndSSN(PatientLastName text DEFAULT NULL, PatientSSN text DEFAULT NULL)
RETURNS SETOF dbo.PatientRow LANGUAGE sql AS $$
    SELECT r.* FROM app.Patient p, dbo.usp_GetPatientById(p.PatientSID) r
    WHERE p.PatientLastName = usp_GetPatientByLastNameAndSSN.PatientLastName
      AND p.PatientSSN = usp_GetPatientByLastNameAndSSN.PatientSSN
    ORDER BY p.PatientSID
$$;

CREATE FUNCTION dbo.usp_GetPatientByNameAndDOB(PatientLastName text DEFAULT NULL,
    PatientFirstName text DEFAULT NULL, DateOfBirth timestamp DEFAULT NULL)
RETURNS SETOF dbo.PatientRow LANGUAGE sql AS $$
    SELECT r.* FROM app.Patient p, dbo.usp_GetPatientById(p.PatientSID) r
    WHERE p.PatientLastName = usp_GetPatientByNameAndDOB.PatientLastName
      AND p.PatientFirstName = usp_GetPatientByNameAndDOB.PatientFirstName
      AND p.DateOfBirth::date = usp_GetPatientByNameAndDOB.DateOfBirth::date
    ORDER BY p.PatientSID
$$;
