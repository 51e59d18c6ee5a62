using System.Collections.Generic;

/// <summary>
/// Orders the other way round from the comparer it wraps (e.g. highest key first).
/// </summary>
public class ReverseComparer<T> : IComparer<T> {
	private readonly IComparer<T> inner;

	public ReverseComparer(IComparer<T> inner) {
		this.inner = inner;
	}

	public int Compare(T x, T y) {
		return inner.Compare(y, x);
	}
}
