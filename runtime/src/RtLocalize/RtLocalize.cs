using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using RtGDI;
using RtUndoStack;
namespace RtLocalize
{
}
