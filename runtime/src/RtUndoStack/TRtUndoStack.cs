/*
 * Records reversible edits to components, properties, edit boxes and double vectors as serialized
 * records in an undo stream, and replays them backwards to undo them. While undoing, it writes the
 * inverse records into a second stream so that Redo can replay them forward. Each record is a
 * comment string, a token and a payload that depends on the token. Parallel integer vectors map
 * record indexes to stream offsets and group indexes to the index of their first record. Push
 * methods go through PreparePush, which creates the streams on first use, registers the record,
 * clears redo history and trims the oldest group once Limit is reached; Undo and Redo walk the
 * records of one or more groups from last to first and dispatch on the token.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RtGraph2D;
using RtSeries;
using RtCaptionEdit;
using RtVectors;

using sutils = Borland.Vcl.Units.SysUtils;
using variants = Borland.Vcl.Units.Variants;
using forms = Borland.Vcl.Units.Forms;
using typinfo = Borland.Vcl.Units.TypInfo;
using rtio = RtIO.Units.RtIO;
using rtlocalize = RtLocalize.Units.RtLocalize;

namespace RtUndoStack {
    [TUnitName("RtUndoStack")]
    public partial class TRtUndoStack : Component, IDisposable, IVclComponent, IPersistent
    {
        /// <summary>
        /// Each stream has its own TWriter and TReader working on the same stream object, so every
        /// read or write first moves its filer to an explicit position rather than relying on where
        /// the other one stopped.
        /// </summary>
        internal TStream FUndoStream;
        internal TStream FRedoStream;
        /// <summary>
        /// Copy buffer used by PreparePush when it drops the oldest group: the surviving bytes are
        /// copied out of the undo stream and back to its start.
        /// </summary>
        internal TStream FScratch;
        internal TWriter FUndoWriter;
        internal TWriter FRedoWriter;
        internal TReader FUndoReader;
        internal TReader FRedoReader;
        /// <summary>
        /// File names are set only when InitStreams runs with ToMemoryStream false; Dispose deletes
        /// these files in that mode.
        /// </summary>
        internal string FUndoFileName;
        internal string FRedoFileName;
        internal string FScratchName;
        /// <summary>
        /// FUndoPositions[i] is the stream offset where undo record i starts;
        /// FUndoGroupPositions[g] is the index in FUndoPositions of the first record of group g.
        /// The redo pair uses the same layout for the redo stream.
        /// </summary>
        internal TRtIntegerVector FUndoPositions;
        internal TRtIntegerVector FUndoGroupPositions;
        internal TRtIntegerVector FRedoPositions;
        internal TRtIntegerVector FRedoGroupPositions;
        /// <summary>
        /// Current indexes are -1 when the lists are empty. The group levels count open groups; a
        /// record registered while its level is above zero joins the open group instead of starting
        /// a new one.
        /// </summary>
        internal int FCurrentUndoIdx;
        internal int FUndoGroupIdx;
        internal int FUndoGroupLevel;
        /// <summary>
        /// Offset just past the last complete undo record; PreparePush moves the writer here, so it
        /// becomes the start offset of the next record. FLastRedoEndPosition plays the same role
        /// for the redo stream.
        /// </summary>
        internal int FLastUndoEndPosition;
        internal int FCurrentRedoIdx;
        internal int FRedoGroupIdx;
        internal int FRedoGroupLevel;
        internal int FLastRedoEndPosition;
        /// <summary>
        /// Maximum number of groups kept in the undo history; zero or a negative value turns
        /// trimming off.
        /// </summary>
        internal int FLimit;
        internal bool FEnabled;
        /// <summary>
        /// True while Undo or Redo runs; each push method tests it, so property and component
        /// changes made by replaying records are not recorded as new undo steps.
        /// </summary>
        internal bool FRestoring;
        /// <summary>
        /// Set by UndoAt for the record being undone; when false, the Undo handlers restore state
        /// without writing anything to the redo stream.
        /// </summary>
        internal bool FDoRedo;
        internal bool FToMemoryStream;
        internal bool Disposed_;
        /// <summary>
        /// Group comment. StartGroup sets it at the outer level and StopGroup writes it again;
        /// during undo it is taken from the first record met at redo level zero and written as the
        /// comment of every redo record made from that group.
        /// </summary>
        internal string FCurrentUndoComment;
        /// <summary>
        /// Reference string read by the most recent ReadObjectInstance call; UndoComponent uses it
        /// to name a component that could not be resolved.
        /// </summary>
        internal string FCurrentInstanceFullName;
        internal TRtUndoList FUndoList;
        internal TRtRedoList FRedoList;
        internal TNotifyEvent mUndo;
        internal TNotifyEvent mRedo;

        /// <summary>
        /// Instance format: a component reference string. If that string is empty, it is followed
        /// by a GC handle of the object as an integer. The handle is only meaningful
        /// inside this process while the object lives.
        /// </summary>
        internal void WriteObjectInstance(object AObject, TWriter ToWriter)
        {
            string ObjName = "";
            // Only components can produce a reference string; any other object, and a component
            // for which GetComponentRef returns an empty string, falls through to the handle
            // branch.
            if ((AObject is Component))
                ObjName = rtio.GetComponentRef((AObject as Component));
            ToWriter.WriteString(ObjName);
            if (string.IsNullOrEmpty(ObjName))
            {
                IntPtr ObjHandle = GCHandle.ToIntPtr(GCHandle.Alloc(AObject));
                ToWriter.WriteInteger((long)ObjHandle);
            }
        }

        /// <summary>
        /// Reverses WriteObjectInstance: it reads the reference string and keeps it in
        /// FCurrentInstanceFullName. A non-empty string is resolved by name through rtio; an empty
        /// one is followed by the handle value, which is turned back into its target object.
        /// UndoComponent treats a null result as a component that must be recreated.
        /// </summary>
        internal object ReadObjectInstance(TReader FromReader)
        {
            object Result=null;
            FCurrentInstanceFullName = FromReader.ReadString();
            if (string.IsNullOrEmpty(FCurrentInstanceFullName))
            {
                // The handle is written through WriteInteger with a long argument and read back
                // here as a 64-bit value, so both sides agree on the width whatever the pointer
                // size.
                long InstPtr = FromReader.ReadInt64();
                IntPtr ObjPtr = (IntPtr)InstPtr;
                Result = GCHandle.FromIntPtr(ObjPtr).Target;
            }
            else
                Result = rtio.GetComponentFromRef(FCurrentInstanceFullName);
            return Result;
        }

        internal bool GetCanUndo()
        {
            // A group index of -1 means every recorded group has been undone; Enabled false also
            // makes this false without touching the history.
            bool Result = Enabled && (FUndoGroupIdx >= 0);
            return Result;
        }

        internal bool GetCanRedo()
        {
            bool Result = Enabled && (FRedoGroupIdx >= 0);
            return Result;
        }

        internal int GetUndoCount()
        {
            // Counts all recorded groups, including ones already undone: after an undo UndoCount
            // stays the same while FUndoGroupIdx drops, until the next push trims the tail in
            // AddUndoPosition.
            int Result = FUndoGroupPositions.Count;
            return Result;
        }

        internal int GetRedoCount()
        {
            int Result = FRedoGroupPositions.Count;
            return Result;
        }

        /// <summary>
        /// Registers the start offset of a new undo record. If earlier undos left groups after
        /// FUndoGroupIdx, those groups and their records are dropped from the index lists first,
        /// and the redo history is cleared on each call. Only at group level zero does the record
        /// open a new group. Example: groups [0,2,3], FUndoGroupIdx 0 and FCurrentUndoIdx 1 cut the
        /// lists to one group and two records; the new record becomes index 2 and opens group 1 at
        /// index 2.
        /// </summary>
        internal void AddUndoPosition(int APosition)
        {
            if (FUndoGroupIdx < (UndoCount - 1))
            {
                FUndoGroupPositions.Count = FUndoGroupIdx + 1;
                FUndoPositions.Count = FCurrentUndoIdx + 1;
            }
            ClearRedo();
            FCurrentUndoIdx++;
            FUndoPositions[FCurrentUndoIdx] = APosition;
            if (FUndoGroupLevel == 0)
            {
                FUndoGroupIdx++;
                FUndoGroupPositions[FUndoGroupIdx] = FCurrentUndoIdx;
            }
        }

        /// <summary>
        /// Redo counterpart of AddUndoPosition without any trimming; ClearRedo is the only reset of
        /// the redo lists.
        /// </summary>
        internal void AddRedoPosition(int APosition)
        {
            FCurrentRedoIdx++;
            FRedoPositions[FCurrentRedoIdx] = APosition;
            if (FRedoGroupLevel == 0)
            {
                FRedoGroupIdx++;
                FRedoGroupPositions[FRedoGroupIdx] = FCurrentRedoIdx;
            }
        }

        /// <summary>
        /// Prepares the undo stream for a new record: creates the streams on first use, moves the
        /// writer to the end of the last complete record, registers that offset and, if the group
        /// count has passed Limit, removes the oldest group from both the index lists and the
        /// stream.
        /// </summary>
        internal void PreparePush()
        {
            if (FUndoWriter == null)
                InitStreams();
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                FUndoWriter.Position = FLastUndoEndPosition;
                AddUndoPosition(FUndoWriter.Position);
                // Trimming happens once per call. Example with Limit 2: group positions [0,1,2],
                // record offsets [0,40,90] and end 90. Idx1 is 1 and Pos1 is 40; group positions
                // become [-1,0,1] and then [0,1]; offsets become [-40,0,50] and then [0,50]. The
                // 50 bytes from 40 to 90 are moved to the front.
                if ((FLimit > 0) && (FUndoGroupIdx >= FLimit))
                {
                    // All buffered bytes of earlier records must be in the stream before it is
                    // copied, or the copy would miss the tail of the last record.
                    FUndoWriter.FlushBuffer();
                    FScratch.Position = 0;
                    FScratch.Size = 0;
                    // FUndoGroupIdx >= FLimit >= 1 here, so at least two groups exist and index 1
                    // is valid.
                    int Idx1 = FUndoGroupPositions[1];
                    int Pos1 = FUndoPositions[Idx1];
                    for (int I = 0, stop = FUndoGroupPositions.Count - 1; I <= stop; I++)
                        FUndoGroupPositions[I] = FUndoGroupPositions[I] - Idx1;
                    FUndoGroupPositions.Delete(0);
                    for (int I = 0, stop = FUndoPositions.Count - 1; I <= stop; I++)
                        FUndoPositions[I] = FUndoPositions[I] - Pos1;
                    FUndoPositions.Delete(0);
                    FUndoGroupIdx--;
                    // Every record of the dropped group started before Pos1, so its offset is now
                    // negative; Delete(0) removed the first of them and this loop removes the
                    // rest.
                    while ((FUndoPositions.Count > 0) && (FUndoPositions[0] < 0))
                        FUndoPositions.Delete(0);
                    FCurrentUndoIdx = FUndoPositions.Count - 1;
                    FUndoStream.Position = Pos1;
                    // Only the bytes of the kept records are copied; the new record has no bytes
                    // yet. After the copy back, the stream position is at the new end, which is
                    // where the flushed writer continues and where the new record's adjusted
                    // offset points.
                    FScratch.CopyFrom(FUndoStream, FLastUndoEndPosition - Pos1);
                    FUndoStream.Position = 0;
                    FUndoStream.Size = 0;
                    FScratch.Position = 0;
                    FUndoStream.CopyFrom(FScratch, FLastUndoEndPosition - Pos1);
                }
            }
        }

        internal void WriteUndoToken([In] TRtUndoToken Token)
        {
            // Tokens are stored as their byte value widened to an integer; UndoAt and RedoAt read
            // an integer and cast it back through byte.
            FUndoWriter.WriteInteger((byte)Token);
        }

        internal void WriteRedoToken([In] TRtUndoToken Token)
        {
            FRedoWriter.WriteInteger((byte)Token);
        }

        /// <summary>
        /// Undoes one record: reads its comment and token, opens a matching redo record when
        /// FDoRedo is set, and hands the rest of the payload to the handler for the token. The redo
        /// record is begun here with the comment and its registered offset; the handler then writes
        /// the token and payload and advances FLastRedoEndPosition.
        /// </summary>
        internal void UndoAt([In] int Position)
        {
            FUndoReader.Position = Position;
            TRtUndoToken Token;
            int Pos;
            string Comment;
            Comment = FUndoReader.ReadString();
            // Inside a redo group the comment of its first record is kept, so all redo records of
            // one group carry the same comment.
            if (FRedoGroupLevel == 0)
                FCurrentUndoComment = Comment;
            Token = ((TRtUndoToken)(byte)FUndoReader.ReadInteger());
            // Redo data is written only while the redo group index does not exceed the undo group
            // index. Example: FRedoGroupIdx -1 and FUndoGroupIdx 2 give -3, so the inverse is
            // recorded.
            FDoRedo = (FRedoGroupIdx - FUndoGroupIdx) <= 0;
            if (FDoRedo)
            {
                Pos = FLastRedoEndPosition;
                FRedoWriter.Position = FLastRedoEndPosition;
                FRedoWriter.WriteString(FCurrentUndoComment);
                AddRedoPosition(Pos);
            }
            // Records are undone last to first, so a group's StopGroup record is met first. It
            // becomes a redo StartGroup that raises the redo group level, so the following inner
            // records join the same redo group until the StartGroup record writes the closing
            // StopGroup.
            switch (Token)
            {
                case TRtUndoToken.udProperty: 
                    UndoProperty();
                    break;
                case TRtUndoToken.udComponent: 
                    UndoComponent();
                    break;
                case TRtUndoToken.udFreeComponent: 
                    UndoFreeComponent();
                    break;
                case TRtUndoToken.udEditState: 
                    UndoEditState();
                    break;
                case TRtUndoToken.udVectorState: 
                    UndoVectorState();
                    break;
                case TRtUndoToken.udStartGroup: 
                    PushRedoStartGroup();
                    break;
                case TRtUndoToken.udStopGroup: 
                    PushRedoStopGroup();
                    break;
            }
        }

        /// <summary>
        /// Replays one redo record. The comment is read only to move past it, and the group tokens
        /// need no action because the grouping is already held in the redo index lists.
        /// </summary>
        internal void RedoAt([In] int Position)
        {
            TRtUndoToken Token;
            string Comment;
            FRedoReader.Position = Position;
            Comment = FRedoReader.ReadString();
            Token = ((TRtUndoToken)(byte)FRedoReader.ReadInteger());
            switch (Token)
            {
                case TRtUndoToken.udProperty: 
                    RedoProperty();
                    break;
                case TRtUndoToken.udComponent: 
                    RedoComponent();
                    break;
                case TRtUndoToken.udFreeComponent: 
                    RedoFreeComponent();
                    break;
                case TRtUndoToken.udEditState: 
                    RedoEditState();
                    break;
                case TRtUndoToken.udVectorState: 
                    RedoVectorState();
                    break;
            }
        }

        /// <summary>
        /// When FDoRedo is set, the property's current value is saved to the redo stream before the
        /// stored value overwrites it.
        /// </summary>
        internal void UndoProperty()
        {
            object Instance;
            string PropName;
            Instance = ReadObjectInstance(FUndoReader);
            PropName = FUndoReader.ReadString();
            if (FDoRedo)
                PushRedoProperty(Instance, PropName);
            ReadPropertryFrom(FUndoReader, Instance, PropName);
        }

        internal void RedoProperty()
        {
            object Instance;
            string PropName;
            Instance = ReadObjectInstance(FRedoReader);
            PropName = FRedoReader.ReadString();
            ReadPropertryFrom(FRedoReader, Instance, PropName);
        }

        /// <summary>
        /// Reads a property value in the layout written by PushProperty and PushRedoProperty and
        /// assigns it through RTTI. The switch on type kind must match theirs case by case, since
        /// only the variant cases carry their own type information.
        /// </summary>
        internal void ReadPropertryFrom(TReader AReader, object Instance, [In] string PropName)
        {
            int I;
            long L;
            double D;
            string S;
            object ObjInstance;
            object v;
            bool LayerProp = (Instance is TRtSeries) && PropName == "Layer";
            // Layer on TRtSeries is stored and restored as a plain integer, outside the RTTI
            // lookup used for other properties.
            if (LayerProp)
            {
                I = AReader.ReadInteger();
                (Instance as TRtSeries).Layer = I;
            }
            else
            {
                System.Reflection.MemberInfo PInfo = typinfo.GetPropInfo(Instance, PropName, default(TTypeKinds));
                switch (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(PInfo)))
                {
                    case TTypeKind.tkInteger: 
                    case TTypeKind.tkChar: 
                    case TTypeKind.tkEnumeration: 
                    case TTypeKind.tkSet: 
                    case TTypeKind.tkWChar: 
                        {
                                I = AReader.ReadInteger();
                                typinfo.SetOrdProp(Instance, PropName, I);
                                break;
                            }

                    case TTypeKind.tkFloat: 
                        {
                                D = AReader.ReadFloat();
                                typinfo.SetFloatProp(Instance, PropName, D);
                                break;
                            }

                    case TTypeKind.tkString: 
                    case TTypeKind.tkLString: 
                    case TTypeKind.tkWString: 
                        {
                                // The three string kinds all use the wide string format, so one
                                // read path serves them.
                                S = AReader.ReadWideString();
                                typinfo.SetWideStrProp(Instance, PropName, S);
                                break;
                            }

                    case TTypeKind.tkClass: 
                        {
                                // The stored object reference is restored first. If it is a
                                // TStrings, its lines are replaced in place from the stored list
                                // and the property itself is not reassigned; any other object is
                                // assigned to the property.
                                ObjInstance = ReadObjectInstance(AReader);
                                if ((ObjInstance is TStrings))
                                {
                                    TStrings ObjTStrings = ObjInstance as TStrings;
                                    AReader.ReadListBegin();
                                    ObjTStrings.Clear();
                                    while (!(AReader.EndOfList()))
                                    {
                                        S = AReader.ReadWideString();
                                        ObjTStrings.Add(S);
                                    }
                                    AReader.ReadListEnd();
                                }
                                else
                                    typinfo.SetObjectProp(Instance, PropName, ObjInstance);
                                break;
                            }

                    case TTypeKind.tkInt64: 
                        {
                                L = AReader.ReadInt64();
                                typinfo.SetInt64Prop(Instance, PropName, L);
                                break;
                            }

                    // The stored count is the array's upper bound, and the property's current
                    // array keeps its length: the bound is clipped to it. Example: stored bound 9
                    // and current bound 4 read items 0 to 4 only, and the rest of the record stays
                    // unread.
                    case TTypeKind.tkDynArray: 
                        {
                                v = typinfo.GetPropValue(Instance, PropName);
                                if (variants.VarArrayDimCount(v) != 1)
                                    throw new EStreamError(rtlocalize.sOnlyOneDimensional);
                                int Count = AReader.ReadInteger();
                                if (Count > variants.VarArrayHighBound(v, 1))
                                    Count = variants.VarArrayHighBound(v, 1);
                                for (int I1 = 0, stop = Count; I1 <= stop; I1++)
                                    VariantHelper.set_Items(v, new int[]{I1}, AReader.ReadVariant());
                                typinfo.SetPropValue(Instance, PropName, v);
                                break;
                            }
                    default:
                            // All other kinds are stored as one variant.
                            v = AReader.ReadVariant();
                            typinfo.SetPropValue(Instance, PropName, v);
                            break;
                }
            }
        }

        /// <summary>
        /// If the component still exists, its current state is pushed for redo and its stored state
        /// is then streamed back into it. If it no longer resolves, redo gets a free record under
        /// its reference name, and ReadComponentFrom creates a new instance from the stream.
        /// </summary>
        internal void UndoComponent()
        {
            Component Instance;
            Instance = (ReadObjectInstance(FUndoReader) as Component);
            if (FDoRedo)
            {
                if (Instance == null)
                    PushRedoFreeComponent(FCurrentInstanceFullName);
                else
                    PushRedoComponent(Instance);
            }
            ReadComponentFrom(FUndoReader, Instance);
        }

        /// <summary>
        /// Undoes a recorded creation: the component named by the stored reference is found and
        /// freed, after its full state has been saved for redo so that redo can recreate it. An
        /// empty name or a component that is not found changes nothing.
        /// </summary>
        internal void UndoFreeComponent()
        {
            Component Instance;
            string S;
            S = FUndoReader.ReadString();
            if (!string.IsNullOrEmpty(S))
            {
                Instance = rtio.GetComponentFromRef(S);
                if (FDoRedo && (Instance != null))
                    PushRedoComponent(Instance);
                if (Instance != null)
                    TObjectHelper.Free(Instance);
            }
        }

        /// <summary>
        /// Reads the saved text and selection, saves the edit's current ones for redo, and then
        /// applies the saved ones. TRtCaptionEdit uses Caption and other edits use Text, both when
        /// saving and when restoring.
        /// </summary>
        internal void UndoEditState()
        {
            TCustomEdit Edit;
            int QSelStart;
            int QSelLength;
            string QText;
            Edit = (ReadObjectInstance(FUndoReader) as TCustomEdit);
            QText = FUndoReader.ReadWideString();
            QSelStart = FUndoReader.ReadInteger();
            QSelLength = FUndoReader.ReadInteger();
            if (FDoRedo)
            {
                WriteRedoToken(TRtUndoToken.udEditState);
                WriteObjectInstance(Edit, FRedoWriter);
                if (Edit is TRtCaptionEdit)
                    FRedoWriter.WriteWideString((Edit as TRtCaptionEdit).Caption);
                else
                    FRedoWriter.WriteWideString(Edit.Text);
                FRedoWriter.WriteInteger(Edit.SelStart);
                FRedoWriter.WriteInteger(Edit.SelLength);
                FRedoWriter.FlushBuffer();
                FLastRedoEndPosition = FRedoWriter.Position;
            }
            // The text is applied before SelStart and SelLength, so the restored selection refers
            // to the restored text.
            if (Edit is TRtCaptionEdit)
                (Edit as TRtCaptionEdit).Caption = QText;
            else
                Edit.Text = QText;
            Edit.SelStart = QSelStart;
            Edit.SelLength = QSelLength;
        }

        /// <summary>
        /// The vector writes and reads its own payload directly on the stream. The writer is
        /// flushed before and after so that its buffered bytes and the vector's bytes land in
        /// stream order. The reader is flushed so that the stream position moves back to the byte
        /// after the instance reference, dropping what the reader had buffered ahead, before
        /// ReadFrom starts.
        /// </summary>
        internal void UndoVectorState()
        {
            TRtDoubleVector Vector;
            Vector = (ReadObjectInstance(FUndoReader) as TRtDoubleVector);
            if (FDoRedo)
            {
                WriteRedoToken(TRtUndoToken.udVectorState);
                WriteObjectInstance(Vector, FRedoWriter);
                FRedoWriter.FlushBuffer();
                Vector.WriteTo(FRedoStream);
                FRedoWriter.FlushBuffer();
                FLastRedoEndPosition = FRedoWriter.Position;
            }
            FUndoReader.FlushBuffer();
            Vector.ReadFrom(FUndoStream);
        }

        /// <summary>
        /// Same stream hand-off as UndoVectorState: the reader flush puts the stream right after
        /// the instance reference before the vector reads its data.
        /// </summary>
        internal void RedoVectorState()
        {
            TRtDoubleVector Vector;
            Vector = (ReadObjectInstance(FRedoReader) as TRtDoubleVector);
            FRedoReader.FlushBuffer();
            Vector.ReadFrom(FRedoStream);
        }

        /// <summary>
        /// Mirrors the restore half of UndoEditState and writes no further redo data.
        /// </summary>
        internal void RedoEditState()
        {
            TCustomEdit Edit;
            int QSelStart;
            int QSelLength;
            string QText;
            Edit = (ReadObjectInstance(FRedoReader) as TCustomEdit);
            QText = FRedoReader.ReadWideString();
            QSelStart = FRedoReader.ReadInteger();
            QSelLength = FRedoReader.ReadInteger();
            if (Edit is TRtCaptionEdit)
                (Edit as TRtCaptionEdit).Caption = QText;
            else
                Edit.Text = QText;
            Edit.SelStart = QSelStart;
            Edit.SelLength = QSelLength;
        }

        /// <summary>
        /// Streams a component saved by PushRedoComponent back into the existing instance, or into
        /// a new one if the reference no longer resolves.
        /// </summary>
        internal void RedoComponent()
        {
            Component Instance;
            Instance = (ReadObjectInstance(FRedoReader) as Component);
            ReadComponentFrom(FRedoReader, Instance);
        }

        /// <summary>
        /// Frees the component that the redo record names. This is the redo of a component that
        /// undo recreated.
        /// </summary>
        internal void RedoFreeComponent()
        {
            Component Instance;
            string S;
            S = FRedoReader.ReadString();
            if (!string.IsNullOrEmpty(S))
            {
                Instance = rtio.GetComponentFromRef(S);
                if (Instance != null)
                    TObjectHelper.Free(Instance);
            }
        }

        /// <summary>
        /// Streams a component from AReader. The reader's Root is set to the owner of the target
        /// component, or to this stack's owner when there is no target, so that names in the stream
        /// resolve against that owner. Cross-references are collected between BeginReferences and
        /// EndReferences, and FixupReferences resolves them once the component is complete.
        /// </summary>
        internal void ReadComponentFrom(TReader AReader, Component AComponent)
        {
            AReader.BeginReferences();
            try
            {
                if (AComponent == null)
                    AReader.Root = TComponentHelper.get_Owner(this);
                else
                    AReader.Root = TComponentHelper.get_Owner(AComponent);
                // With a null argument ReadComponent creates the component from the class stored
                // in the stream; otherwise it loads the stream into the given instance.
                AComponent = AReader.ReadComponent(AComponent);
                // A newly created component with no owner is inserted into this stack's owner, so
                // it is owned and freed like the other components there.
                if (TComponentHelper.get_Owner(AComponent) == null)
                    TComponentHelper.InsertComponent(TComponentHelper.get_Owner(this), AComponent);
                AReader.FixupReferences();
            }
            finally
            {
                AReader.EndReferences();
            }
        }

        /// <summary>
        /// Returns the comment of the first record of group Idx, counted from the oldest group at
        /// 0; for a group made by StartGroup this is the group comment. Idx is not range-checked
        /// here.
        /// </summary>
        internal string GetUndoComment(int Idx)
        {
            string Result;
            FUndoReader.Position = FUndoPositions[FUndoGroupPositions[Idx]];
            Result = FUndoReader.ReadString();
            return Result;
        }

        /// <summary>
        /// Redo version of GetUndoComment: the first record of a redo group carries the comment of
        /// the undo group it came from.
        /// </summary>
        internal string GetRedoComment(int Idx)
        {
            string Result;
            FRedoReader.Position = FRedoPositions[FRedoGroupPositions[Idx]];
            Result = FRedoReader.ReadString();
            return Result;
        }

        /// <summary>
        /// Creates the three streams, either in memory or as temporary files, and a 1024-byte
        /// buffered reader and writer for each of the undo and redo streams.
        /// </summary>
        internal void InitStreams()
        {
            int FileCnt;
            if (FToMemoryStream)
            {
                FUndoStream = new TMemoryStream();
                FRedoStream = new TMemoryStream();
                FScratch = new TMemoryStream();
            }
            else
            {
                FUndoFileName = sutils.ExtractFileName(forms.Application.ExeName);
                if (FUndoFileName.Length >= 4)
                    FUndoFileName = FUndoFileName.Remove(FUndoFileName.Length - 4);
                FUndoFileName = rtio.GetTemporaryPath() + FUndoFileName + ".RtUndoStack.";
                FScratchName = FUndoFileName;
                FRedoFileName = FUndoFileName;
                FileCnt = 0;
                // The counter keeps growing across the three searches, and each stream's file
                // exists before the next search starts, so the three names always differ. Example:
                // if no such files exist, the undo, redo and scratch files get the counters 0, 1
                // and 2.
                while (sutils.FileExists(FUndoFileName + sutils.IntToStr(FileCnt)))
                    FileCnt++;
                FUndoFileName = FUndoFileName + sutils.IntToStr(FileCnt);
                FUndoStream = new TFileStream(FUndoFileName, 0xFFFF);
                while (sutils.FileExists(FRedoFileName + sutils.IntToStr(FileCnt)))
                    FileCnt++;
                FRedoFileName = FRedoFileName + sutils.IntToStr(FileCnt);
                FRedoStream = new TFileStream(FRedoFileName, 0xFFFF);
                while (sutils.FileExists(FScratchName + sutils.IntToStr(FileCnt)))
                    FileCnt++;
                FScratchName = FScratchName + sutils.IntToStr(FileCnt);
                FScratch = new TFileStream(FScratchName, 0xFFFF);
            }
            FUndoWriter = new TWriter(FUndoStream, 1024);
            // Root is set to Application on all four filers; ReadComponentFrom later replaces the
            // Root of whichever reader it is given.
            FUndoWriter.Root = forms.Application;
            FUndoReader = new TReader(FUndoStream, 1024);
            FUndoReader.Root = forms.Application;
            FRedoWriter = new TWriter(FRedoStream, 1024);
            FRedoWriter.Root = forms.Application;
            FRedoReader = new TReader(FRedoStream, 1024);
            FRedoReader.Root = forms.Application;
        }

        /// <summary>
        /// Drops all redo history and empties the redo stream. AddUndoPosition calls it on each new
        /// undo record, since a new change ends the path that redo could replay.
        /// </summary>
        internal void ClearRedo()
        {
            FCurrentRedoIdx = -1;
            FRedoGroupIdx = -1;
            FRedoGroupLevel = 0;
            FRedoPositions.Clear();
            FRedoGroupPositions.Clear();
            FRedoStream.Size = 0;
        }

        /// <summary>
        /// Called for an undone StartGroup record. It writes the closing StopGroup of the redo
        /// group and lowers the redo level, so the next redo record opens a new redo group.
        /// </summary>
        internal void PushRedoStartGroup()
        {
            WriteRedoToken(TRtUndoToken.udStopGroup);
            FRedoGroupLevel--;
            FRedoWriter.FlushBuffer();
            FLastRedoEndPosition = FRedoWriter.Position;
        }

        /// <summary>
        /// Called for an undone StopGroup record. It writes the opening StartGroup of the redo
        /// group and raises the redo level, so later inverse records join the group opened in
        /// UndoAt.
        /// </summary>
        internal void PushRedoStopGroup()
        {
            WriteRedoToken(TRtUndoToken.udStartGroup);
            FRedoGroupLevel++;
            FRedoWriter.FlushBuffer();
            FLastRedoEndPosition = FRedoWriter.Position;
        }

        /// <summary>
        /// Writes a redo property record with the same payload layout as PushProperty, taking the
        /// property's current value so that RedoProperty can put it back. An unknown property
        /// raises before any bytes are written.
        /// </summary>
        internal void PushRedoProperty(object Instance, [In] string PropName)
        {
            int T;
            long L;
            double D;
            string S;
            object ObjInstance;
            object v;
            int I;
            bool LayerProp = (Instance is TRtSeries) && PropName == "Layer";
            System.Reflection.MemberInfo PInfo = typinfo.GetPropInfo(Instance, PropName, default(TTypeKinds));
            if (PInfo == null && !LayerProp)
                throw new EStreamError(sutils.Format(rtlocalize.sPropNotFound, new object[] { PropName }));
            WriteRedoToken(TRtUndoToken.udProperty);
            WriteObjectInstance(Instance, FRedoWriter);
            FRedoWriter.WriteString(PropName);
            if (LayerProp)
                FRedoWriter.WriteInteger((Instance as TRtSeries).Layer);
            else
            {
                switch (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(PInfo)))
                {
                    case TTypeKind.tkInteger: 
                    case TTypeKind.tkChar: 
                    case TTypeKind.tkEnumeration: 
                    case TTypeKind.tkSet: 
                    case TTypeKind.tkWChar: 
                        T = typinfo.GetOrdProp(Instance, PInfo);
                        FRedoWriter.WriteInteger(T);
                        break;
                    case TTypeKind.tkFloat: 
                        D = typinfo.GetFloatProp(Instance, PInfo);
                        FRedoWriter.WriteFloat(D);
                        break;
                    case TTypeKind.tkString: 
                    case TTypeKind.tkLString: 
                    case TTypeKind.tkWString: 
                        S = typinfo.GetWideStrProp(Instance, PInfo);
                        FRedoWriter.WriteWideString(S);
                        break;
                    case TTypeKind.tkClass: 
                        // The object reference is written first; a TStrings value is then followed
                        // by its lines as a list, which is what ReadPropertryFrom expects.
                        ObjInstance = typinfo.GetObjectProp(Instance, PropName, null);
                        WriteObjectInstance(ObjInstance, FRedoWriter);
                        if ((ObjInstance is TStrings))
                        {
                            TStrings ObjTStrings = ObjInstance as TStrings;
                            FRedoWriter.WriteListBegin();
                            for (int I2 = 0, stop = ObjTStrings.Count - 1; I2 <= stop; I2++)
                                FRedoWriter.WriteWideString(ObjTStrings.get_Strings(I2));
                            FRedoWriter.WriteListEnd();
                        }
                        break;
                    case TTypeKind.tkInt64: 
                        L = typinfo.GetInt64Prop(Instance, PInfo);
                        FRedoWriter.WriteInteger(L);
                        break;
                    case TTypeKind.tkDynArray: 
                        v = typinfo.GetPropValue(Instance, PropName);
                        if (variants.VarArrayDimCount(v) != 1)
                            throw new EStreamError(rtlocalize.sOnlyOneDimensional);
                        // The upper bound, not the length, is written, and items 0 to that bound
                        // follow: an array of 3 items writes 2 and then three variants.
                        I = variants.VarArrayHighBound(v, 1);
                        FRedoWriter.WriteInteger(I);
                        for (int I4 = 0, stop = I; I4 <= stop; I4++)
                            FRedoWriter.WriteVariant(VariantHelper.get_Items(v, new int[]{I4}));
                        break;
                    default:
                            v = typinfo.GetPropValue(Instance, PropName);
                            FRedoWriter.WriteVariant(v);
                            break;
                }
            }
            FRedoWriter.FlushBuffer();
            FLastRedoEndPosition = FRedoWriter.Position;
        }

        /// <summary>
        /// Writes the reference and then the full component through WriteComponent, which
        /// RedoComponent passes to ReadComponentFrom.
        /// </summary>
        internal void PushRedoComponent(Component AComponent)
        {
            WriteRedoToken(TRtUndoToken.udComponent);
            WriteObjectInstance(AComponent, FRedoWriter);
            FRedoWriter.WriteComponent(AComponent);
            FRedoWriter.FlushBuffer();
            FLastRedoEndPosition = FRedoWriter.Position;
        }

        /// <summary>
        /// With a name, writes a free record so that redo frees the recreated component. Without
        /// one, the redo position that UndoAt just registered is withdrawn, and because
        /// FLastRedoEndPosition is not advanced, the comment already written is overwritten by the
        /// next redo record.
        /// </summary>
        internal void PushRedoFreeComponent(string AComponentName)
        {
            if (!string.IsNullOrEmpty(AComponentName))
            {
                WriteRedoToken(TRtUndoToken.udFreeComponent);
                FRedoWriter.WriteString(AComponentName);
                FRedoWriter.FlushBuffer();
                FLastRedoEndPosition = FRedoWriter.Position;
                return ;
            }
            FCurrentRedoIdx--;
            if (FRedoGroupLevel == 0)
                FRedoGroupIdx--;
        }

        /// <summary>
        /// Sets the defaults: 20 groups, memory streams, empty lists. The streams themselves are
        /// created only by the first push or Clear. At design time the new stack attaches itself to
        /// each TRtGraph2D of the owner that has no undo stack yet.
        /// </summary>
        public TRtUndoStack(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            FEnabled = true;
            FLimit = 20;
            FToMemoryStream = true;
            FUndoPositions = new TRtIntegerVector();
            FUndoGroupPositions = new TRtIntegerVector();
            FRedoPositions = new TRtIntegerVector();
            FRedoGroupPositions = new TRtIntegerVector();
            FCurrentUndoIdx = -1;
            FUndoGroupIdx = -1;
            FLastUndoEndPosition = 0;
            FCurrentRedoIdx = -1;
            FRedoGroupIdx = -1;
            FLastRedoEndPosition = 0;
            FUndoList = new TRtUndoList();
            FUndoList.FUndoStack = this;
            FRedoList = new TRtRedoList();
            FRedoList.FUndoStack = this;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
            {
                for (int I = 0, stop = TComponentHelper.get_ComponentCount(AOwner) - 1; I <= stop; I++)
                {
                    if (TComponentHelper.get_Components(AOwner, I) is TRtGraph2D)
                    {
                        TRtGraph2D Graph = (TRtGraph2D)TComponentHelper.get_Components(AOwner, I);
                        if (Graph.UndoStack == null)
                            Graph.UndoStack = this;
                    }
                }
            }
        }

        /// <summary>
        /// Guarded by Disposed_ so that a second call does nothing. In file mode the temporary
        /// files are deleted before the lists and the base component are released.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (!FToMemoryStream)
                {
                    sutils.DeleteFile(FScratchName);
                    sutils.DeleteFile(FUndoFileName);
                    sutils.DeleteFile(FRedoFileName);
                }
                FUndoList.Free();
                FRedoList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Empties both histories and both index lists. It also creates the streams if no push has
        /// done so yet, so the sizes can be reset.
        /// </summary>
        public void Clear()
        {
            if (FUndoWriter == null)
                InitStreams();
            FCurrentUndoIdx = -1;
            FUndoGroupIdx = -1;
            FUndoGroupLevel = 0;
            FUndoPositions.Clear();
            FUndoGroupPositions.Clear();
            FScratch.Size = 0;
            FUndoStream.Size = 0;
            ClearRedo();
        }

        /// <summary>
        /// Undoes the current group and ToIndex more before it. P1 becomes the first record of the
        /// oldest affected group and P2 the last record of the current group. Example: groups
        /// [0,1,4] with six records, FUndoGroupIdx 2 and ToIndex 0 undo records 5 and 4, then leave
        /// FUndoGroupIdx 1 and FCurrentUndoIdx 3.
        /// </summary>
        public void Undo(int ToIndex = 0)
        {
            if (FEnabled && CanUndo)
            {
                FRestoring = true;
                try
                {
                    int P1 = FUndoGroupIdx - ToIndex;
                    if (P1 < 0)
                    {
                        // An oversized ToIndex is clipped to the oldest group.
                        ToIndex = FUndoGroupIdx;
                        P1 = 0;
                    }
                    P1 = FUndoGroupPositions[P1];
                    int P2;
                    // The current group ends either at the last record, or one record before the
                    // next group, which still exists after earlier undos.
                    if (FUndoGroupIdx == (UndoCount - 1))
                        P2 = FUndoPositions.Count - 1;
                    else
                        P2 = FUndoGroupPositions[FUndoGroupIdx + 1] - 1;
                    
                    // Going from last to first restores the oldest state, and it produces redo
                    // records in the reverse order that Redo relies on.
                    for (int I2 = P2; I2 >= P1; I2--)
                        UndoAt(FUndoPositions[I2]);
                    FUndoGroupIdx = FUndoGroupIdx - ToIndex - 1;
                    FCurrentUndoIdx = P1 - 1;
                }
                catch (Exception)
                {
                    // Any failure while replaying discards all undo and redo history, so the index
                    // lists are never left half updated.
                    Clear();
                }
                // FRestoring is reset and OnUndo is raised even when the history was just cleared.
                FRestoring = false;
                if (mUndo != null)
                    mUndo(this);
            }
        }

        /// <summary>
        /// Replays the current redo group and ToIndex more before it, last record first. Redo
        /// records were written in reverse undo order, so this replays the original changes oldest
        /// first. Example: an undone group of start, change and stop yields redo records for stop,
        /// change and start; replaying them backwards runs start, change and stop again.
        /// </summary>
        public void Redo(int ToIndex = 0)
        {
            if (FEnabled && CanRedo)
            {
                FRestoring = true;
                try
                {
                    int P1 = FRedoGroupIdx - ToIndex;
                    // As in Undo, a ToIndex beyond the oldest redo group is clipped to it.
                    if (P1 < 0)
                    {
                        ToIndex = FRedoGroupIdx;
                        P1 = 0;
                    }
                    P1 = FRedoGroupPositions[P1];
                    int P2;
                    if (FRedoGroupIdx == (RedoCount - 1))
                        P2 = FRedoPositions.Count - 1;
                    else
                        P2 = FRedoGroupPositions[FRedoGroupIdx + 1] - 1;
                    for (int I2 = P2; I2 >= P1; I2--)
                        RedoAt(FRedoPositions[I2]);
                    FRedoGroupIdx = FRedoGroupIdx - ToIndex - 1;
                    FCurrentRedoIdx = P1 - 1;
                    // The undo records were never removed by Undo, so redo only moves the undo
                    // index forward by the same number of groups and points FCurrentUndoIdx at the
                    // last record of that group.
                    FUndoGroupIdx = FUndoGroupIdx + ToIndex + 1;
                    if (FUndoGroupIdx == (UndoCount - 1))
                        FCurrentUndoIdx = FUndoPositions.Count - 1;
                    else
                        FCurrentUndoIdx = FUndoGroupPositions[FUndoGroupIdx + 1] - 1;
                }
                catch (Exception)
                {
                    // On failure both histories are discarded, as in Undo, and OnRedo still fires.
                    Clear();
                }
                FRestoring = false;
                if (mRedo != null)
                    mRedo(this);
            }
        }

        /// <summary>
        /// Records a property's current value before the caller changes it. A record is written
        /// only while the stack is enabled, not restoring and not loading.
        /// </summary>
        public void PushProperty(object Instance, [In] string Comment, [In] string PropName)
        {
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                int T;
                long L;
                double D;
                string S;
                object ObjInstance;
                object v;
                int I;
                bool LayerProp = (Instance is TRtSeries) && PropName == "Layer";
                System.Reflection.MemberInfo PInfo = typinfo.GetPropInfo(Instance, PropName, default(TTypeKinds));
                // The property is looked up before PreparePush, so an unknown property raises
                // before any offset is registered or any byte is written; Layer on TRtSeries is
                // accepted without RTTI.
                if (PInfo == null && !LayerProp)
                    throw new EStreamError(sutils.Format(rtlocalize.sPropNotFound, new object[] { PropName }));
                PreparePush();
                FUndoWriter.WriteString(Comment);
                WriteUndoToken(TRtUndoToken.udProperty);
                WriteObjectInstance(Instance, FUndoWriter);
                FUndoWriter.WriteString(PropName);
                if (LayerProp)
                    FUndoWriter.WriteInteger((Instance as TRtSeries).Layer);
                else
                {
                    switch (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(PInfo)))
                    {
                        case TTypeKind.tkInteger: 
                        case TTypeKind.tkChar: 
                        case TTypeKind.tkEnumeration: 
                        case TTypeKind.tkSet: 
                        case TTypeKind.tkWChar: 
                            T = typinfo.GetOrdProp(Instance, PInfo);
                            FUndoWriter.WriteInteger(T);
                            break;
                        case TTypeKind.tkFloat: 
                            D = typinfo.GetFloatProp(Instance, PInfo);
                            FUndoWriter.WriteFloat(D);
                            break;
                        case TTypeKind.tkString: 
                        case TTypeKind.tkLString: 
                        case TTypeKind.tkWString: 
                            S = typinfo.GetWideStrProp(Instance, PInfo);
                            FUndoWriter.WriteWideString(S);
                            break;
                        case TTypeKind.tkClass: 
                            ObjInstance = typinfo.GetObjectProp(Instance, PropName, null);
                            WriteObjectInstance(ObjInstance, FUndoWriter);
                            if ((ObjInstance is TStrings))
                            {
                                TStrings ObjTStrings = ObjInstance as TStrings;
                                FUndoWriter.WriteListBegin();
                                for (int I2 = 0, stop = ObjTStrings.Count - 1; I2 <= stop; I2++)
                                    FUndoWriter.WriteWideString(ObjTStrings.get_Strings(I2));
                                FUndoWriter.WriteListEnd();
                            }
                            break;
                        case TTypeKind.tkInt64: 
                            L = typinfo.GetInt64Prop(Instance, PInfo);
                            FUndoWriter.WriteInteger(L);
                            break;
                        case TTypeKind.tkDynArray: 
                            v = typinfo.GetPropValue(Instance, PropName);
                            if (variants.VarArrayDimCount(v) != 1)
                                throw new EStreamError(rtlocalize.sOnlyOneDimensional);
                            I = variants.VarArrayHighBound(v, 1);
                            FUndoWriter.WriteInteger(I);
                            for (int I4 = 0, stop = I; I4 <= stop; I4++)
                                FUndoWriter.WriteVariant(VariantHelper.get_Items(v, new int[]{I4}));
                            break;
                        default:
                                v = typinfo.GetPropValue(Instance, PropName);
                                FUndoWriter.WriteVariant(v);
                                break;
                    }
                }
                // The end offset is advanced only after a full flush, so a record counts as
                // complete only once all its bytes are in the stream.
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
            }
        }

        /// <summary>
        /// Saves the component's full streamed state so that undo can load it back into the
        /// instance, or recreate it if it has been freed by then.
        /// </summary>
        public void PushComponent(Component AComponent, [In] string Comment)
        {
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                PreparePush();
                FUndoWriter.WriteString(Comment);
                WriteUndoToken(TRtUndoToken.udComponent);
                WriteObjectInstance(AComponent, FUndoWriter);
                FUndoWriter.WriteComponent(AComponent);
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
            }
        }

        /// <summary>
        /// Records a creation: undoing it frees the component, which is found again by its
        /// reference name. A component without a reference raises before anything is written, since
        /// no handle fallback is used here.
        /// </summary>
        public void PushFreeComponent(Component AComponent, [In] string Comment)
        {
            string CompRef;
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                CompRef = rtio.GetComponentRef(AComponent);
                if (string.IsNullOrEmpty(CompRef))
                    throw new EStreamError(rtlocalize.sComponentNotNamed);
                PreparePush();
                FUndoWriter.WriteString(Comment);
                WriteUndoToken(TRtUndoToken.udFreeComponent);
                FUndoWriter.WriteString(CompRef);
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
            }
        }

        /// <summary>
        /// The text and selection are stored as the caller passes them, not read from the edit, so
        /// the caller supplies the state from before the change.
        /// </summary>
        public void PushEditState(TCustomEdit AEdit, string ACaption, int ASelStart, int ASelLength, string Comment)
        {
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                PreparePush();
                FUndoWriter.WriteString(Comment);
                WriteUndoToken(TRtUndoToken.udEditState);
                WriteObjectInstance(AEdit, FUndoWriter);
                FUndoWriter.WriteWideString(ACaption);
                FUndoWriter.WriteInteger(ASelStart);
                FUndoWriter.WriteInteger(ASelLength);
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
            }
        }

        /// <summary>
        /// The writer is flushed on both sides of the vector's direct write to the stream, keeping
        /// the instance reference, the vector data and the next record in order.
        /// </summary>
        public void PushVectorState(TRtDoubleVector AVector, [In] string Comment)
        {
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                PreparePush();
                FUndoWriter.WriteString(Comment);
                WriteUndoToken(TRtUndoToken.udVectorState);
                WriteObjectInstance(AVector, FUndoWriter);
                FUndoWriter.FlushBuffer();
                AVector.WriteTo(FUndoStream);
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
            }
        }

        /// <summary>
        /// PreparePush runs while the level still has its old value, so an outer StartGroup record
        /// opens a new group, and a nested one joins the open group. The comment is kept only at
        /// the outer level, so StopGroup reuses the outermost group's comment.
        /// </summary>
        public void StartGroup([In] string Comment)
        {
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                PreparePush();
                FUndoWriter.WriteString(Comment);
                WriteUndoToken(TRtUndoToken.udStartGroup);
                if (FUndoGroupLevel == 0)
                    FCurrentUndoComment = Comment;
                FUndoGroupLevel++;
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
            }
        }

        /// <summary>
        /// PreparePush runs before the level drops, so the StopGroup record belongs to the group it
        /// closes, and the next push opens a new group. With more StopGroup calls than StartGroup
        /// calls, the record is written and the level drops below zero before the exception is
        /// raised.
        /// </summary>
        public void StopGroup()
        {
            if (FEnabled && !FRestoring && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
            {
                PreparePush();
                FUndoWriter.WriteString(FCurrentUndoComment);
                WriteUndoToken(TRtUndoToken.udStopGroup);
                FUndoWriter.FlushBuffer();
                FLastUndoEndPosition = FUndoWriter.Position;
                FUndoGroupLevel--;
                if (FUndoGroupLevel < 0)
                    throw new OverflowException(rtlocalize.sUndoTooManyStopGroups);
            }
        }

        [Browsable(false)]
        public bool Restoring
        {
            get
            {
                bool Result = FRestoring;
                return Result;
            }
        }

        [Browsable(false)]
        public bool CanUndo
        {
            get
            {
                bool Result = GetCanUndo();
                return Result;
            }
        }

        [Browsable(false)]
        public bool CanRedo
        {
            get
            {
                bool Result = GetCanRedo();
                return Result;
            }
        }

        [Browsable(false)]
        public int UndoCount
        {
            get
            {
                int Result = GetUndoCount();
                return Result;
            }
        }

        [Browsable(false)]
        public int RedoCount
        {
            get
            {
                int Result = GetRedoCount();
                return Result;
            }
        }

        [Browsable(false)]
        public TRtUndoList UndoList
        {
            get
            {
                TRtUndoList Result = FUndoList;
                return Result;
            }
        }

        [Browsable(false)]
        public TRtRedoList RedoList
        {
            get
            {
                TRtRedoList Result = FRedoList;
                return Result;
            }
        }

        /// <summary>
        /// Enabled is checked by every push and by Undo and Redo; turning it off keeps the recorded
        /// history.
        /// </summary>
        [Browsable(true)]
        public bool Enabled
        {
            get
            {
                bool Result = FEnabled;
                return Result;
            }
            set
            {
                FEnabled = value;
            }
        }

        /// <summary>
        /// A new Limit takes effect at the next push; since each push trims at most one group,
        /// lowering it shrinks the history one group at a time.
        /// </summary>
        [Browsable(true)]
        public int Limit
        {
            get
            {
                int Result = FLimit;
                return Result;
            }
            set
            {
                FLimit = value;
            }
        }

        /// <summary>
        /// Read by InitStreams and Dispose only, so it must be set before the first push or Clear
        /// to take effect, and it should not change afterwards if the temporary files are to be
        /// deleted.
        /// </summary>
        [Browsable(true)]
        public bool ToMemoryStream
        {
            get
            {
                bool Result = FToMemoryStream;
                return Result;
            }
            set
            {
                FToMemoryStream = value;
            }
        }

        /// <summary>
        /// OnUndo holds a single handler: add replaces any previous one, and remove clears it only
        /// when the same delegate is passed. The accessors are synchronized on the instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnUndo()
        {
            TNotifyEvent _RetVal;
            _RetVal = mUndo;
            return _RetVal;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUndo(TNotifyEvent Value)
        {
            mUndo = Value;
        }

        public event TNotifyEvent OnUndo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnUndo(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(get_OnUndo(), value))
                    set_OnUndo(null);
            }
        }

        /// <summary>
        /// OnRedo follows the same single-handler rules as OnUndo.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnRedo()
        {
            TNotifyEvent _RetVal;
            _RetVal = mRedo;
            return _RetVal;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRedo(TNotifyEvent Value)
        {
            mRedo = Value;
        }

        public event TNotifyEvent OnRedo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnRedo(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(get_OnRedo(), value))
                    set_OnRedo(null);
            }
        }

        /// <summary>
        /// Name, Tag and the protected members below forward to TComponentHelper, which supplies
        /// the component behavior for this class.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [return: TComponentName]
        [SpecialName]
        public string get_Name()
        {
            string _RetVal;
            _RetVal = this.GetName();
            return _RetVal;
        }

        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// The explicit interface members route IVclComponent and IPersistent calls through the
        /// virtual methods, so overrides in subclasses also apply to calls made through the
        /// interfaces.
        /// </summary>
        void IVclComponent.SetName(string NewName)
        { this.SetName(NewName); }
        [SpecialName]
        public void set_Name([In] [TComponentName] string NewName)
        {
            this.SetName(NewName);
        }

        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Tag is a variant value kept by TComponentHelper for this component.
        /// </summary>
        [Variant]
        [Browsable(true)]
        public object Tag
        {
            [return: Variant]
            get
            {
                object _RetVal;
                _RetVal = this.GetTag();
                return _RetVal;
            }
            [param: Variant]
            set
            {
                this.SetTag(value);
            }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IPersistent.DefineProperties(TFiler Filer)
        { this.DefineProperties(Filer); }
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
        { this.GetChildren(Proc, Root); }
        protected internal virtual Component GetChildOwner()
        {
            Component Result = TComponentHelper.GetChildOwner(this);
            return Result;
        }

        Component IVclComponent.GetChildOwner()
        { return this.GetChildOwner(); }
        protected internal virtual Component GetChildParent()
        {
            Component Result = TComponentHelper.GetChildParent(this);
            return Result;
        }

        Component IVclComponent.GetChildParent()
        { return this.GetChildParent(); }
        protected internal virtual MarshalByRefObject GetOwner()
        {
            MarshalByRefObject Result = TComponentHelper.GetOwner(this);
            return Result;
        }

        MarshalByRefObject IPersistent.GetOwner()
        { return this.GetOwner(); }
        protected internal TComponentSite GetSiteObject()
        {
            TComponentSite Result = TComponentHelper.GetSiteObject(this);
            return Result;
        }

        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void IVclComponent.Loaded()
        { this.Loaded(); }
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IVclComponent.Notification(Component AComponent, TOperation Operation)
        { this.Notification(AComponent, Operation); }
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated()
        { this.PaletteCreated(); }
        /// <summary>
        /// ReadState and WriteState are the hooks through which this component's own published
        /// properties, such as Enabled and Limit, are streamed.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVclComponent.ReadState(TReader Reader)
        { this.ReadState(Reader); }
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        protected internal void SetDesigning(bool Value, bool SetChildren = true)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVclComponent.SetChildOrder(Component Child, int Order)
        { this.SetChildOrder(Child, Order); }
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IVclComponent.Updating()
        { this.Updating(); }
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IVclComponent.Updated()
        { this.Updated(); }
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
        { this.ValidateRename(AComponent, CurName, NewName); }
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(Component AComponent)
        { this.ValidateContainer(AComponent); }
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(Component AComponent)
        { this.ValidateInsert(AComponent); }
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVclComponent.WriteState(TWriter Writer)
        { this.WriteState(Writer); }
        /// <summary>
        /// Public component operations from here on also forward to TComponentHelper or
        /// TPersistentHelper with this instance as the target.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            bool Result = TComponentHelper.ExecuteAction(this, Action);
            return Result;
        }

        public Component FindComponent([In] string AName)
        {
            Component Result = TComponentHelper.FindComponent(this, AName);
            return Result;
        }

        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            TComponentEnumerator Result = TComponentHelper.GetEnumerator(this);
            return Result;
        }

        public virtual Component GetParentComponent()
        {
            Component Result = TComponentHelper.GetParentComponent(this);
            return Result;
        }

        public virtual string GetNamePath()
        {
            string Result = TComponentHelper.GetNamePath(this);
            return Result;
        }

        public virtual bool HasParent()
        {
            bool Result = TComponentHelper.HasParent(this);
            return Result;
        }

        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            bool Result = TComponentHelper.UpdateAction(this, Action);
            return Result;
        }

        public bool IsImplementorOf([In] [IInterface] object I)
        {
            bool Result = TComponentHelper.IsImplementorOf(this, I);
            return Result;
        }

        public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
        {
            bool Result = TComponentHelper.ReferenceInterface(this, I, Operation);
            return Result;
        }

        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistent.AssignTo(MarshalByRefObject Dest)
        { this.AssignTo(Dest); }
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
            return Result;
        }

        /// <summary>
        /// Free goes through TObjectHelper; Dispose above holds this class's own cleanup of the
        /// temporary files and lists.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ClassRef))]
        public ClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level queries take the metaclass object as Self and forward to TObjectHelper.
        /// </summary>
        [TMethod(4U)]
        public static string ClassName(TRtUndoStack.UndoStackMetaclass Self)
        {
            string Result = TObjectHelper.ClassName(Self);
            return Result;
        }

        [TMethod(4U)]
        public static bool ClassNameIs(TRtUndoStack.UndoStackMetaclass Self, [In] string Name)
        {
            bool Result = TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }

        [TMethod(4U)]
        [return: TAliasType(typeof(ClassRef))]
        public static ClassRef ClassParent(TRtUndoStack.UndoStackMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4U)]
        public static Type ClassInfo(TRtUndoStack.UndoStackMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4U)]
        public static bool InheritsFrom(TRtUndoStack.UndoStackMetaclass Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4U)]
        public static System.Reflection.MemberInfo MethodAddress(TRtUndoStack.UndoStackMetaclass Self, [In] string AName)
        {
            System.Reflection.MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }

        [TMethod(4U)]
        public static string MethodName(TRtUndoStack.UndoStackMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            string Result = TObjectHelper.MethodName(Self, ACode);
            return Result;
        }

        public object FieldAddress([In] string AName)
        {
            object Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the class constructor of Units.RtUndoStack before this type is first used.
        /// </summary>
        static TRtUndoStack()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.RtUndoStack).TypeHandle);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class UndoStackMetaclass : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// One shared metaclass object, created in the static constructor below.
            /// </summary>
            public static UndoStackMetaclass sharedInstance;

            /// <summary>
            /// Binds this metaclass to the TRtUndoStack type through its type handle.
            /// </summary>
            public UndoStackMetaclass()
            {
                FInstanceTypeHandle = typeof(TRtUndoStack).TypeHandle;
            }

            static UndoStackMetaclass()
            {
                sharedInstance = new TRtUndoStack.UndoStackMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TRtUndoStack).TypeHandle);
            }

            /// <summary>
            /// Builds a TRtUndoStack for the given owner through the metaclass object.
            /// </summary>
            public virtual object CreateInstance(Component AOwner)
            {
                object _RetVal;
                _RetVal = new TRtUndoStack(AOwner);
                return _RetVal;
            }

            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }

        }

        /// <summary>
        /// Exposes sharedInstance through its own static field.
        /// </summary>
        public class __n7edcbafb55039b648b9b609c : UndoStackMetaclass
        {
            public static UndoStackMetaclass __nb235c1e93c71e7796b98d39c = sharedInstance;
        }

    }

}
