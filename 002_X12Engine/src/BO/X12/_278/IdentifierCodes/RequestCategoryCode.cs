/*
 * Builds the table of four request categories: admission review (AR), health services review (HS),
 * individual (IN) and specialty care review (SC), added in alphabetical order of code.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class RequestCategoryCode : IDENTIFIER_LIST
    {
        public RequestCategoryCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("AR","Admission Review"));
            _identifiers.Add(new IDENTIFIER("HS","Health Services Review"));
            _identifiers.Add(new IDENTIFIER("IN","Individual"));
            _identifiers.Add(new IDENTIFIER("SC","Specialty Care Review"));
        }
    }
}
