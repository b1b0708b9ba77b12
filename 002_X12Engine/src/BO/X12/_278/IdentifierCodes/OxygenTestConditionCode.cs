/*
 * Builds the table of seven conditions under which an oxygen test was taken, each a one-letter
 * code with its description, added in alphabetical order of code.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class OxygenTestConditionCode : IDENTIFIER_LIST
    {
        public OxygenTestConditionCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("E", "Exercising"));
            _identifiers.Add(new IDENTIFIER("N", "No special conditions for test"));
            _identifiers.Add(new IDENTIFIER("O", "On oxygen"));
            _identifiers.Add(new IDENTIFIER("R", "At rest on room air"));
            _identifiers.Add(new IDENTIFIER("S", "Sleeping"));
            _identifiers.Add(new IDENTIFIER("W", "Walking"));
            // X covers any condition not named by the six codes above it.
            _identifiers.Add(new IDENTIFIER("X", "Other"));
        }
    }
}
