using System;
using App.Controls;

namespace Branches
{
    /// <summary>
    /// Optional hooks that let an add-on supply extra query nodes, controls or texts. Every hook
    /// is empty until something registers it, and each caller checks for null before using it,
    /// so with nothing registered the built-in behaviour runs unchanged.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class DataProviders
    {
        private static Func<string, string> textResolver;
        private static Func<object, object, object, object, object, SchemaNode[]> orderedRecordFetcher;
        private static Func<object, object, object, object, object, SchemaNode[]> allRecordsOrderedQuery;
        private static Func<object, object, object, object, object, object, SchemaNode[]> pagedRecordLoader;
        private static Func<object, object, object, object, object, object, SchemaNode[]> pagedRecordQuery;
        private static Func<object, object, object, SchemaNode[]> recordLoader;
        private static Func<object, object, object, SchemaNode[]> recordQuery;
        private static Func<object[,]> gridMatrix;

        // Hooks read as fields by their callers.
        internal static Func<TabTextInfo, int, FileDropControl> RowLookupProvider;
        internal static Func<string, string> TextTransformProvider;
        internal static Func<object, object, object, object, object, object, SchemaNode[]> PagedRecordFetcherProvider;
        internal static Func<object, object, object, object, object, object, SchemaNode[]> AllRecordsPagedQueryProvider;
        internal static Func<object, object, object, SchemaNode[]> RecordFetcherProvider;
        internal static Func<object, object, object, SchemaNode[]> AllRecordsQueryProvider;

        // Hooks read through a getter by their callers.
        internal static Func<string, string> TextResolverProvider() { return textResolver; }
        internal static Func<object, object, object, object, object, SchemaNode[]> OrderedRecordFetcherProvider() { return orderedRecordFetcher; }
        internal static Func<object, object, object, object, object, SchemaNode[]> AllRecordsOrderedQueryProvider() { return allRecordsOrderedQuery; }
        internal static Func<object, object, object, object, object, object, SchemaNode[]> PagedRecordLoaderProvider() { return pagedRecordLoader; }
        internal static Func<object, object, object, object, object, object, SchemaNode[]> PagedRecordQueryProvider() { return pagedRecordQuery; }
        internal static Func<object, object, object, SchemaNode[]> RecordLoaderProvider() { return recordLoader; }
        internal static Func<object, object, object, SchemaNode[]> RecordQueryProvider() { return recordQuery; }
        internal static Func<object[,]> GridMatrixProvider() { return gridMatrix; }
    }
}
