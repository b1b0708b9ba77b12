// The managers in X12Engine.BLL.X12._278 reach the code tables as IdentifierCodes.Code.
global using IdentifierCodes = X12Engine.BO.X12._278.IdentifierCodes;
