using System;
using System.Threading;
using System.IO;
using System.Text;

namespace ConstructionDataManager.SerialPorts
{
	/// <summary>
	/// This class just adds some convenience to the standard .Net SerialPort functionality.
	/// </summary>
	public class SerialCommunication
	{
		// members
		private static SerialCommunication theOneAndOnly;
		private SerialStream serialStream = new SerialStream();
		private StreamWriter streamWriter;
		private Thread responseReaderThread;
		private string serialStreamResponse = string.Empty;
		private bool serialStreamResponse_empty = true;
		// Guards the reply and its flag; the reply string itself is replaced, so it can't be locked.
		private readonly object serialStreamResponseLock = new object();

		/// <summary>
		/// Do nothing except create us.
		/// </summary>
		private SerialCommunication()
		{
		}

		/// <summary>
		/// Lazy-create the one and only instance of this class.
		/// </summary>
		public static SerialCommunication Current
		{
			// Created on first access; every later call returns that same instance.
			get
			{
				if( theOneAndOnly == null )
				{
					theOneAndOnly = new SerialCommunication();
				}
				return theOneAndOnly;
			}
		}

		/// <summary>
		/// Wrapper of serial stream communication
		/// </summary>
		/// <param name="port">Communication port (eg COM1)</param>
		/// <param name="baudrate">Baud rate</param>
		/// <param name="flowControl">Flow control</param>
		/// <param name="parity">Parity</param>
		/// <param name="databits">Data bits</param>
		/// <param name="stopbits">Stop bits</param>
		/// <param name="serialStreamTimeouts">Timeouts</param>
		public void Open( string port, uint baudrate, FlowControl flowControl, Parity parity, byte databits, Stopbits stopbits, SerialStreamTimeouts serialStreamTimeouts)
		{
			// Checking input parameters
			if ( port == null ) throw new ArgumentNullException( "port" );

			// Close port if it is open
			Close();

			this.serialStream.Open( port );

			this.serialStream.SetPortSettings( baudrate, flowControl, parity, databits, stopbits );
			this.serialStream.SetTimeouts( serialStreamTimeouts );

			this.responseReaderThread = new Thread( new ThreadStart( this.ReadResponseThread ) );

			this.responseReaderThread.Name = "responseReaderThread";

			this.responseReaderThread.Start();

			// The writer is created last; until it exists, WriteLine and Flush throw
			// InvalidOperationException.
			this.streamWriter = new StreamWriter( this.serialStream, System.Text.Encoding.ASCII );
		}

		/// <summary>
		/// Waits up to 15 seconds for a reply from the reader thread, then takes it and empties the
		/// slot. On timeout it returns "@", so callers must tell that apart from a real reply. An
		/// empty string is a real reply: a bare CR/LF.
		/// </summary>
		public string GetResponse()
		{
			DateTime dtStart = DateTime.Now;

			TimeSpan timeout = new TimeSpan( 0, 0, 15 );

			string response = string.Empty;

			bool bTimeout = false;
			while( true )
			{
				// Check for timeout
				if( ( DateTime.Now - dtStart ) >= timeout )
				{
					bTimeout = true;
					break;
				}

				// The flag, not the string's contents, marks a pending reply, because an empty
				// reply is valid.
				lock( this.serialStreamResponseLock )
				{
					if( !this.serialStreamResponse_empty )
					{
						response = this.serialStreamResponse;
						this.serialStreamResponse = string.Empty;
						this.serialStreamResponse_empty = true;
						break;
					}
				}

				// Each poll waits a random 10 to 199 ms, so the 15-second timeout can overrun by
				// up to that much.
				Thread.Sleep( new System.Random().Next( 10, 200 ) );
			}

			if( bTimeout )
			{
				response = "@";
			}

			return response;
		}
		
		
		/// <summary>
		/// Wrapper method of serial stream method
		/// </summary>
		public void WriteLine( string text )
		{
			if ( this.streamWriter == null )
				throw new InvalidOperationException( "Tried to use closed port" );

			this.streamWriter.WriteLine( text );
		}

		/// <summary>
		/// Wrapper method of serial stream method
		/// </summary>
		public void Flush()
		{
			if ( this.streamWriter == null )
				throw new InvalidOperationException( "Tried to use closed port" );

			this.streamWriter.Flush();
		}

		/// <summary>
		/// Close port and terminate the response reader thread
		/// </summary>
		public void Close()
		{
			Close( true );
		}

		/// <summary>
		/// Close port
		/// </summary>
		/// <param name="waitForThreadAbort">If set we wait until a waitng thread
		/// is terminated</param>
		public void Close( bool waitForThreadAbort )
		{
			if ( this.responseReaderThread != null )
			{
				// Abort raises ThreadAbortException in the reader, whose finally block closes the
				// StreamReader. The thread is stopped before the writer and stream are closed.
				this.responseReaderThread.Abort();

				// Join does not work on some PDAs
				if( waitForThreadAbort == true )
					this.responseReaderThread.Join();

				this.responseReaderThread = null;
			}

			if ( this.streamWriter != null )
			{
				this.streamWriter.Close();
				this.streamWriter = null;
			}

			// The SerialStream object is kept, not replaced, so Open can reuse it after Close.
			this.serialStream.Close();
		}

		// background thread, since serial input seems to be line based
		private void ReadResponseThread()
		{
			// Holds only one reply at a time. A finished reply waits here until GetResponse has
			// taken the previous one, and nothing more is read meanwhile.
			StreamReader sr = new StreamReader( this.serialStream, System.Text.Encoding.ASCII );
			
			string response = string.Empty;

			bool bAlreadyOpenBracket = false;
			bool bPureCR = false;
			
			try
			{
				while (true)
				{
					Thread.Sleep( new System.Random().Next( 10, 200 ) );

					// A reply is handed over only after buffered input is used up (Peek returns
					// -1), so lines that arrive later make up the next reply.
					if( response.Length > 0 || bPureCR )
					{
						lock( this.serialStreamResponseLock )
						{
							if( !this.serialStreamResponse_empty )
								continue;

							this.serialStreamResponse = response;
							this.serialStreamResponse_empty = false;

							response = string.Empty;
							bPureCR = false;
						}

						continue;
					}

					string line;
					do
					{
						line = sr.ReadLine();

						// Response ends with CR/LF an ... (^Z)
						if( line == "\x1A" )
						{
							// The ^Z terminator line is appended with no CR/LF before it.
							response += line;
						}
						else if( response.Length == 0 && bPureCR == false )
						{
							// An empty first line records a reply that is only CR/LF.
							if( line.Length == 0 )
							{
								// response consits only of CR/LF
								response = "";
								bAlreadyOpenBracket = false;
								bPureCR = true;
							}
							else
							{
								// first line
								response = line;
								bAlreadyOpenBracket = false;
								bPureCR = false;
							}
						}
						else
						{
							// first not CR/LR line
							bPureCR = false;
							if( bAlreadyOpenBracket )
							{
								// Do not insert CR/LF
								response += line;
								bAlreadyOpenBracket = false;
							}
							else
							{
								// Insert CR/LF
								response += "\r\n" + line;
							}
						}
					}
					while ( sr.Peek() != -1 );
				}
			}
			catch ( System.Threading.ThreadAbortException )
			{
				Console.WriteLine( "Processing ThreadAbortException" );
			}
			// Let finally close the StreamReader 
			finally
			{
				sr.Close();
			}

		}
	}
}
