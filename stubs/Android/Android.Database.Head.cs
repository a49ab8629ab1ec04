// Stand-in for the Android.Database cursor the Android head reads: rows held in a list.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public partial interface ICursor : IDisposable
    {
        int Count { get; }
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }

    public partial class ListCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] columns;
        private readonly List<object[]> rows;
        private int position = -1;

        public ListCursor(string[] columns, List<object[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public int Count => rows.Count;
        public bool MoveToFirst() => (position = 0) < rows.Count;
        public bool MoveToNext() => ++position < rows.Count;
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public string GetString(int columnIndex) => rows[position][columnIndex]?.ToString();
        public int GetInt(int columnIndex) => Convert.ToInt32(rows[position][columnIndex] ?? 0);
        public long GetLong(int columnIndex) => Convert.ToInt64(rows[position][columnIndex] ?? 0);
        public void Close() => position = rows.Count;
    }
}
