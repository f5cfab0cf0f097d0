// Stands in, until the delphi branch has them, for the Types unit's TSmallPoint and the TPersistent class that other areas derive from.
using System;
