/*
 * Implements a Visual Studio debug engine in one COM object that serves as engine, launcher and
 * program at once. LaunchSuspended gets the process for a fixed per-instance guid from the port
 * and builds the helpers: callback, ExecSimulator, conduit listener and VSCommandSender. Attach
 * records the program id and sends the engine and program create events. ResumeProcess registers a
 * program node and has ExecSimulator raise the resume events. Run control (Continue, Step,
 * CauseBreak, Detach, TerminateProcess) forwards commands through VSCommandSender, so
 * LaunchSuspended must run first, since those helpers are null until then.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Classes;
using UDKDevKitVSXDebugEngine.Definitions;
using UDKDevKitVSXDebugEngine.Exceptions;
using UDKDevKitVSXDebugEngine.Utils;

namespace UDKDevKitVSXDebugEngine
{
	/// <summary>
	/// Exposed to COM under a fixed class guid so the debugger host can create it; each interface
	/// is served by this single instance.
	/// </summary>
	[ComVisible( true )]
	[Guid( "CCD13A92-1C7F-418E-8951-F419A81DECBA" )]
	public class Engine : IDebugEngine2,
		IDebugEngineLaunch2,
		IDebugProgram3,
		IDebugProgram2,
		IDebugEngineProgram2
	{
		/// <summary>
		/// Identity of this engine: Attach compares a program's engine guid against it, and
		/// GetEngineId and GetEngineInfo report it.
		/// </summary>
		public const string EngineGuidId = "{179E815F-3C5E-4650-8E28-FC3C4EF6F92C}";

		/// <summary>
		/// HRESULT returned by DestroyProgram; the unchecked cast is needed because the hex literal
		/// exceeds int.MaxValue and so is typed uint.
		/// </summary>
		private const int E_PROGRAM_DESTROY_PENDING = unchecked( (int)0x80040B01 );

		private readonly BreakpointManager breakpointManager;

		/// <summary>
		/// Assigned only in LaunchSuspended, so Callback is null before a launch.
		/// </summary>
		private EngineCallback callback;

		private readonly DebugContext debugContext;

		/// <summary>
		/// Set to true when a continue is forwarded (Continue, ExecuteOnThread) and cleared by
		/// Step; read through IsContinueOnGo.
		/// </summary>
		private bool continueOnGo;

		/// <summary>
		/// Generated once per engine; the same guid is requested from the port in LaunchSuspended
		/// and given to the ProgramNode in ResumeProcess.
		/// </summary>
		private Guid processId;

		/// <summary>
		/// Guid.Empty until Attach stores it; ResumeProcess fails with E_FAIL while it is still
		/// empty.
		/// </summary>
		private Guid programId;
		/// <summary>
		/// Lets the first Continue pass without sending anything; only later calls reach the game.
		/// </summary>
		private bool seenFirstContinue;
		private Thread thread;

		/// <summary>
		/// These three are created in LaunchSuspended and stay null until then.
		/// </summary>
		private ExecSimulator execSimulator;
		private UDKConduitEventsListener udkConduitEventsListener;
		private VSCommandSender vsCommandSender;

		public Engine()
		{
			Trace.WriteLine( "Engine: new class." );

			// Created here rather than at launch so LaunchSuspended and ResumeProcess see one
			// value.
			processId = Guid.NewGuid();

			thread = new Thread( this );
			breakpointManager = new BreakpointManager( this );
			debugContext = new DebugContext();
		}

		internal EngineCallback Callback
		{
			get { return callback; }
		}

		internal Thread Thread
		{
			get { return thread; }
		}

		internal DebugContext DebugContext
		{
			get { return debugContext; }
		}

		internal ExecSimulator ExecSimulator
		{
			get { return execSimulator; }
		}

		internal VSCommandSender VSCommandSender
		{
			get { return vsCommandSender; }
		}

		/// <summary>
		/// Holds the working directory passed to LaunchSuspended.
		/// </summary>
		internal string SourcePath { get; private set; }

		internal bool IsContinueOnGo
		{
			get { return continueOnGo; }
		}

		internal IList<BoundBreakpoint> FindAllBoundExceptions()
		{
			return breakpointManager.FindAllBoundExceptions();
		}

		#region IDebugEngine2 Members

		/// <summary>
		/// Accepts exactly one program and throws ArgumentException for any other count instead of
		/// returning an HRESULT. A ComponentException is turned into its HResult and any other
		/// exception goes through Core.UnexpectedException.
		/// </summary>
		int IDebugEngine2.Attach( IDebugProgram2[] rgpPrograms, IDebugProgramNode2[] rgpProgramNodes,
			uint celtPrograms, IDebugEventCallback2 ad7Callback, enum_ATTACH_REASON dwReason )
		{
			Trace.WriteLine( "Engine: Attach" );
			if( celtPrograms != 1 )
			{
				throw new ArgumentException();
			}

			try
			{
				var processGuid = Core.GetProcessId( rgpPrograms[0] );
				// An empty process guid makes Attach report E_NOTIMPL and leaves programId
				// unchanged.
				if( processGuid == Guid.Empty )
				{
					return Constants.E_NOTIMPL;
				}

				string programName;
				Guid engineGuid;
				Core.CheckOk( rgpPrograms[0].GetEngineInfo( out programName, out engineGuid ) );
				// A program that belongs to another engine is acknowledged with S_OK but nothing
				// is recorded and no events are sent.
				if( engineGuid != new Guid( Engine.EngineGuidId ) )
				{
					return Constants.S_OK;
				}

				// Remember the programId (we are just being told for the first time)
				Core.RequireOk( rgpPrograms[0].GetProgramId( out programId ) );

				// The create events go out only after programId is stored, so GetProgramId already
				// returns the real id when they are handled.
				AD7EngineCreateEvent.Send( this );
				AD7ProgramCreateEvent.Send( this );

				return Constants.S_OK;
			}
			catch( ComponentException ex )
			{
				return ex.HResult;
			}
			catch( Exception ex )
			{
				return Core.UnexpectedException( ex );
			}
		}

		int IDebugEngine2.CauseBreak()
		{
			// Routes to the public CauseBreak, which sends a break through VSCommandSender.
			return ( (IDebugProgram2)this ).CauseBreak();
		}

		int IDebugEngine2.ContinueFromSynchronousEvent( IDebugEvent2 eventObject )
		{
			Trace.WriteLine( "Engine: ContinueFromSynchronousEvent" );

			return Constants.S_OK;
		}

		int IDebugEngine2.CreatePendingBreakpoint( IDebugBreakpointRequest2 pBPRequest,
			out IDebugPendingBreakpoint2 ppPendingBP )
		{
			Trace.WriteLine( "Engine: CreatePendingBreakpoint" );

			ppPendingBP = null;

			try
			{
				breakpointManager.CreatePendingBreakpoint( pBPRequest, out ppPendingBP );
			}
			catch( Exception ex )
			{
				return Core.UnexpectedException( ex );
			}

			return Constants.S_OK;
		}

		int IDebugEngine2.DestroyProgram( IDebugProgram2 pProgram )
		{
			Trace.WriteLine( "Engine: DestroyProgram" );
			// Signals the DE that the program is destroyed so that the engine may clean up program state information.
			return E_PROGRAM_DESTROY_PENDING;
		}

		int IDebugEngine2.GetEngineId( out Guid guidEngine )
		{
			Trace.WriteLine( "Engine: GetEngineId" );

			guidEngine = new Guid( EngineGuidId );
			return Constants.S_OK;
		}

		/// <summary>
		/// Exception settings are accepted and discarded: this method, RemoveSetException and
		/// SetException each return S_OK without storing anything.
		/// </summary>
		int IDebugEngine2.RemoveAllSetExceptions( ref Guid guidType )
		{
			Trace.WriteLine( "Engine: RemoveAllSetExceptions Guid" );

			return Constants.S_OK;
		}

		int IDebugEngine2.RemoveSetException( EXCEPTION_INFO[] pException )
		{
			Trace.WriteLine( "Engine: RemoveSetException EXCEPTION_INFO" );

			return Constants.S_OK;
		}

		int IDebugEngine2.SetException( EXCEPTION_INFO[] pException )
		{
			Trace.WriteLine( "Engine: SetException EXCEPTION_INFO" );

			return Constants.S_OK;
		}

		/// <summary>
		/// Locale, metric and registry root are accepted and ignored.
		/// </summary>
		int IDebugEngine2.SetLocale( ushort wLangID )
		{
			Trace.WriteLine( "Engine: SetLocale" );
			return Constants.S_OK;
		}

		int IDebugEngine2.SetMetric( string pszMetric, object varValue )
		{
			Trace.WriteLine( "Engine: SetMetric" );
			return Constants.S_OK;
		}

		int IDebugEngine2.SetRegistryRoot( string pszRegistryRoot )
		{
			Trace.WriteLine( "Engine: SetRegistryRoot" );
			return Constants.S_OK;
		}

		#endregion

		#region IDebugEngineLaunch2 Members

		int IDebugEngineLaunch2.CanTerminateProcess( IDebugProcess2 process )
		{
			Trace.WriteLine( "Engine: CanTerminateProcess" );

			return Constants.S_OK;
		}

		/// <summary>
		/// Builds a guid-type process id from processId and asks the port for the matching process,
		/// then stores the working directory and creates the callback and helpers. The launch
		/// flags, arguments and standard handles are not used.
		/// </summary>
		int IDebugEngineLaunch2.LaunchSuspended( string pszServer, IDebugPort2 port, string exe, string args,
			string dir, string env, string options, enum_LAUNCH_FLAGS launchFlags, uint hStdInput,
			uint hStdOutput, uint hStdError, IDebugEventCallback2 ad7Callback, out IDebugProcess2 process )
		{
			Trace.WriteLine( "Engine: LaunchSuspended" );

			AD_PROCESS_ID procId;
			procId = new AD_PROCESS_ID();
			procId.ProcessIdType = (uint)enum_AD_PROCESS_ID.AD_PROCESS_ID_GUID;
			procId.guidProcessId = processId;
			Core.RequireOk( port.GetProcess( procId, out process ) );

			SourcePath = dir;
			callback = new EngineCallback( this, ad7Callback );

			// start execexec
			execSimulator = new ExecSimulator( this );
			// The listener is wired to ExecSimulator, which is where incoming conduit events are
			// delivered.
			udkConduitEventsListener = new UDKConduitEventsListener( execSimulator );
			vsCommandSender = new VSCommandSender();

			return Constants.S_OK;
		}

		/// <summary>
		/// Registers a ProgramNode carrying processId with the port's notify sink and then checks
		/// that Attach has set programId. If it is still empty, E_FAIL is returned and no resume
		/// events are raised.
		/// </summary>
		int IDebugEngineLaunch2.ResumeProcess( IDebugProcess2 process )
		{
			Trace.WriteLine( "Engine: ResumeProcess" );

			try
			{
				var procId = Core.GetProcessId( process );

				IDebugPort2 port;
				Core.RequireOk( process.GetPort( out port ) );

				// A port that is not an IDebugDefaultPort2 throws InvalidCastException here, which
				// the general catch turns into Core.UnexpectedException.
				var defaultPort = (IDebugDefaultPort2)port;
				IDebugPortNotify2 eventSink;
				Core.RequireOk( defaultPort.GetPortNotify( out eventSink ) );
				Core.RequireOk( eventSink.AddProgramNode( new ProgramNode( processId ) ) );

				if( programId == Guid.Empty )
				{
					return Constants.E_FAIL;
				}

				ExecSimulator.RaiseDebugEventsOnResumeProcess();

				return Constants.S_OK;
			}
			catch( ComponentException ex )
			{
				return ex.HResult;
			}
			catch( Exception ex )
			{
				return Core.UnexpectedException( ex );
			}
		}

		/// <summary>
		/// The finally block makes ExecSimulator raise the terminate events even when StopDebugging
		/// or StopListening throws. Such an exception still propagates afterwards, because there is
		/// no catch.
		/// </summary>
		int IDebugEngineLaunch2.TerminateProcess( IDebugProcess2 process )
		{
			Trace.WriteLine( "Engine: TerminateProcess" );

			try
			{
				VSCommandSender.StopDebugging();
				udkConduitEventsListener.StopListening();
			}
			finally
			{
				ExecSimulator.RaiseDebugEventsOnTerminateProcess();
			}

			return Constants.S_OK;
		}

		#endregion        

		#region IDebugProgram3 Members

		public int CanDetach()
		{
			Trace.WriteLine( "Engine: CanDetach" );

			return Constants.S_OK;
		}

		public int CauseBreak()
		{
			Trace.WriteLine( "Engine: CauseBreak" );

			VSCommandSender.Break();
			return Constants.S_OK;
		}

		/// <summary>
		/// Trace: the first call finds seenFirstContinue false, sends nothing and sets the flag;
		/// the second call finds it true, sets continueOnGo and sends Continue, and so does every
		/// later call.
		/// </summary>
		public int Continue( IDebugThread2 pThread )
		{
			Trace.WriteLine( "Engine: Continue" );

			if( seenFirstContinue )
			{
				continueOnGo = true;
				VSCommandSender.Continue();
			}
			seenFirstContinue = true;

			return Constants.S_OK;
		}

		/// <summary>
		/// Clears the bound breakpoints first, then stops debugging through VSCommandSender; the
		/// program itself is not detached from Visual Studio's side.
		/// </summary>
		public int Detach()
		{
			Trace.WriteLine( "Engine: Detach" );

			// The bound breakpoints are cleared and the game's debugger is detached, which drops
			// the game's breakpoints too.
			breakpointManager.ClearBoundBreakpoints();
			VSCommandSender.StopDebugging();

			return Constants.S_OK;
		}

		public int EnumCodeContexts( IDebugDocumentPosition2 pDocPos, out IEnumDebugCodeContexts2 ppEnum )
		{
			Trace.WriteLine( "Engine: EnumCodeContexts" );
			throw new Exception( "The method or operation is not implemented." );
		}

		/// <summary>
		/// Out parameters are nulled before E_NOTIMPL so callers never see unassigned values;
		/// EnumModules and EnumThreads follow the same pattern.
		/// </summary>
		public int EnumCodePaths( string hint, IDebugCodeContext2 start, IDebugStackFrame2 frame, int fSource,
			out IEnumCodePaths2 pathEnum, out IDebugCodeContext2 safetyContext )
		{
			Trace.WriteLine( "Engine: EnumCodePaths" );

			pathEnum = null;
			safetyContext = null;

			// Not yet supported
			return Constants.E_NOTIMPL;
		}

		public int EnumModules( out IEnumDebugModules2 ppEnum )
		{
			Trace.WriteLine( "Engine: EnumModules" );

			ppEnum = null;

			// Not yet supported.
			return Constants.E_NOTIMPL;
		}

		public int EnumThreads( out IEnumDebugThreads2 ppEnum )
		{
			Trace.WriteLine( "Engine: EnumThreads" );

			ppEnum = null;

			// Not yet supported.
			return Constants.E_NOTIMPL;
		}

		public int GetDebugProperty( out IDebugProperty2 ppProperty )
		{
			Trace.WriteLine( "Engine: GetDebugProperty" );
			throw new Exception( "The method or operation is not implemented." );
		}

		public int GetDisassemblyStream( enum_DISASSEMBLY_STREAM_SCOPE dwScope, IDebugCodeContext2 codeContext,
			out IDebugDisassemblyStream2 disassemblyStream )
		{
			Trace.WriteLine( "Engine: GetDisassemblyStream" );

			// Not support by script debugging.
			disassemblyStream = null;
			return Constants.E_NOTIMPL;
		}

		/// <summary>
		/// Returns S_OK with a null update object, so edit and continue has nothing to apply.
		/// </summary>
		public int GetENCUpdate( out object update )
		{
			Trace.WriteLine( "Engine: GetENCUpdate" );

			// The engine does not participate in ENC - "Edit and continue".
			update = null;
			return Constants.S_OK;
		}

		/// <summary>
		/// Reports the same resource name that GetName returns, together with EngineGuidId.
		/// </summary>
		public int GetEngineInfo( out string engineName, out Guid engineGuid )
		{
			Trace.WriteLine( "Engine: GetEngineInfo" );

			engineName = ResourceStrings.EngineName;
			engineGuid = new Guid( EngineGuidId );
			return Constants.S_OK;
		}

		public int GetMemoryBytes( out IDebugMemoryBytes2 ppMemoryBytes )
		{
			Trace.WriteLine( "Engine: GetMemoryBytes" );
			throw new Exception( "The method or operation is not implemented." );
		}

		public int GetName( out string programName )
		{
			Trace.WriteLine( "Engine: GetName" );

			// GetName is only used when the program is running in certain circumstances. 
			// Examples are when stepping is in progress, or when it is stopped at a breakpoint.
			programName = ResourceStrings.EngineName;
			return Constants.S_OK;
		}

		/// <summary>
		/// Returns Guid.Empty if Attach has not yet recorded an id.
		/// </summary>
		public int GetProgramId( out Guid guidProgramId )
		{
			Trace.WriteLine( "Engine: GetProgramId" );

			guidProgramId = programId;
			return Constants.S_OK;
		}

		/// <summary>
		/// continueOnGo is cleared before the switch so that a step is not mistaken for a free run.
		/// The step unit is ignored, and any step kind outside the four cases sends nothing but
		/// still returns S_OK.
		/// </summary>
		public int Step( IDebugThread2 pThread, enum_STEPKIND sk, enum_STEPUNIT Step )
		{
			Trace.WriteLine( "Engine: Step" );

			continueOnGo = false;
			switch( sk )
			{
				case enum_STEPKIND.STEP_BACKWARDS:
					VSCommandSender.StepBackwards();
					break;

				case enum_STEPKIND.STEP_INTO:
					VSCommandSender.StepInto();
					break;

				case enum_STEPKIND.STEP_OUT:
					VSCommandSender.StepOut();
					break;

				case enum_STEPKIND.STEP_OVER:
					VSCommandSender.StepOver();
					break;
			}

			return Constants.S_OK;
		}

		/// <summary>
		/// Does nothing; stopping the game goes through TerminateProcess.
		/// </summary>
		public int Terminate()
		{
			Trace.WriteLine( "Engine: Terminate" );

			return Constants.S_OK;
		}

		public int WriteDump( enum_DUMPTYPE DUMPTYPE, string pszDumpUrl )
		{
			Trace.WriteLine( "Engine: WriteDump" );

			// Not yet supported
			return Constants.E_NOTIMPL;
		}

		/// <summary>
		/// Works like Continue but leaves seenFirstContinue as it is, so before the first Continue
		/// it sends nothing and still returns S_OK.
		/// </summary>
		public int ExecuteOnThread( IDebugThread2 pThread )
		{
			Trace.WriteLine( "Engine: ExecuteOnThread" );

			if( seenFirstContinue )
			{
				continueOnGo = true;
				VSCommandSender.Continue();
			}

			return Constants.S_OK;
		}

		#endregion

		#region IDebugEngineProgram2 Members

		int IDebugEngineProgram2.Stop()
		{
			Trace.WriteLine( "Engine: Stop" );
			throw new Exception( "The method or operation is not implemented." );
		}

		/// <summary>
		/// Neither watch request is tracked; both return S_OK so the caller proceeds.
		/// </summary>
		int IDebugEngineProgram2.WatchForExpressionEvaluationOnThread( IDebugProgram2 pOriginatingProgram,
			uint dwTid, uint dwEvalFlags, IDebugEventCallback2 pExprCallback, int fWatch )
		{
			Trace.WriteLine( "Engine: WatchForExpressionEvaluationOnThread" );

			// no-op
			return Constants.S_OK;
		}

		int IDebugEngineProgram2.WatchForThreadStep( IDebugProgram2 pOriginatingProgram, uint dwTid, int fWatch,
			uint dwFrame )
		{
			Trace.WriteLine( "Engine: WatchForThreadStep" );

			// no-op
			return Constants.S_OK;
		}

		#endregion

		int IDebugEngine2.EnumPrograms( out IEnumDebugPrograms2 programs )
		{
			programs = null;
			return Constants.E_NOTIMPL;
		}

		/// <summary>
		/// This IDebugProgram2 overload is separate from IDebugEngine2.Attach, which does the real
		/// attach work.
		/// </summary>
		public int Attach( IDebugEventCallback2 pCallback )
		{
			return Constants.E_NOTIMPL;
		}

		public int GetProcess( out IDebugProcess2 process )
		{
			Trace.WriteLine( "Engine: GetProcess" );

			process = null;
			return Constants.E_NOTIMPL;
		}

		/// <summary>
		/// Only ExecuteOnThread resumes the game; this entry point reports E_NOTIMPL.
		/// </summary>
		public int Execute()
		{
			Trace.WriteLine( "Engine: Execute" );
			return Constants.E_NOTIMPL;
		}
	}
}
