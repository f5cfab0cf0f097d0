namespace Borland.Delphi { }
