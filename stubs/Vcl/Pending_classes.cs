// Stands in, until the delphi branch has them, for the persistent base types the classes area builds on.
using System;
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Runtime")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Design")]

