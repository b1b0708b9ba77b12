// DBUtils is X12Engine's Utils under another name.
global using DBUtils = X12Engine.Utils;
