using System;
using System.Collections.Generic;

namespace DXStudio
{
	/// <summary>
	/// A list of named states. The state at the cursor is the current one: each AddState pushes the
	/// state after a change (dropping anything that could have been redone), Undo steps back to the
	/// state before it and Redo forward again. Both return the state that is now current.
	/// </summary>
	public sealed class UndoBuffer
	{
		public sealed class UndoState
		{
			private string name;
			private long size;
			internal object state;
			internal bool clone;

			public UndoState(string name, object state, long size, bool clone)
			{
				this.name = name;
				this.state = state;
				this.size = size;
				this.clone = clone;
			}

			public string Name
			{
				get { return name; }
			}

			public long Size
			{
				get { return size; }
			}
		}

		private List<UndoState> states = new List<UndoState>();
		private int current = -1;

		public void Reset()
		{
			states.Clear();
			current = -1;
		}

		public void AddState(string name, object state, long size)
		{
			Push(new UndoState(name, state, size, false));
		}

		/// <summary>
		/// With clone, a deep copy is kept (and handed out again), so later changes to the caller's
		/// object do not reach the stored state.
		/// </summary>
		public void AddState(string name, object state, bool clone)
		{
			Push(new UndoState(name, clone ? Utils.Clone(state) : state, 0, clone));
		}

		private void Push(UndoState us)
		{
			if (current < states.Count - 1)
			{
				states.RemoveRange(current + 1, states.Count - current - 1);
			}
			states.Add(us);
			current = states.Count - 1;
		}

		public object Undo()
		{
			if (!UndoAvailable)
			{
				return null;
			}
			current--;
			return Get(states[current]);
		}

		public object Redo()
		{
			if (!RedoAvailable)
			{
				return null;
			}
			current++;
			return Get(states[current]);
		}

		private static object Get(UndoState us)
		{
			return us.clone ? Utils.Clone(us.state) : us.state;
		}

		/// <summary>
		/// Drops the oldest state.
		/// </summary>
		public void RemoveFirst()
		{
			if (states.Count == 0)
			{
				return;
			}
			states.RemoveAt(0);
			current = Math.Max(current - 1, states.Count == 0 ? -1 : 0);
		}

		public bool UndoAvailable
		{
			get { return current > 0; }
		}

		public bool RedoAvailable
		{
			get { return current < states.Count - 1; }
		}

		public int UndoCount
		{
			get { return Math.Max(current, 0); }
		}

		public int RedoCount
		{
			get { return states.Count - 1 - current; }
		}

		/// <summary>
		/// Name of the change Undo would take back.
		/// </summary>
		public string UndoText
		{
			get { return UndoAvailable ? states[current].Name : string.Empty; }
		}

		/// <summary>
		/// Name of the change Redo would make again.
		/// </summary>
		public string RedoText
		{
			get { return RedoAvailable ? states[current + 1].Name : string.Empty; }
		}

		public long TotalSize
		{
			get
			{
				long total = 0;
				foreach (UndoState us in states)
				{
					total += us.Size;
				}
				return total;
			}
		}

		/// <summary>
		/// The states up to the current one, newest first.
		/// </summary>
		public IEnumerable<UndoState> UndoStates
		{
			get
			{
				for (int i = current; i >= 0; i--)
				{
					yield return states[i];
				}
			}
		}

		/// <summary>
		/// The states that Redo would bring back, next one first.
		/// </summary>
		public IEnumerable<UndoState> RedoStack
		{
			get
			{
				for (int i = current + 1; i < states.Count; i++)
				{
					yield return states[i];
				}
			}
		}
	}
}
