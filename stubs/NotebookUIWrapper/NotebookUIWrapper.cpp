// Stand-in for the notebook host's native bridge, NotebookUIWrapper-vc141-mt-x86.dll, which lives
// outside this project. Where the host would insert each symbol into the notebook page, this
// stand-in appends it, one a line, to InsertedSymbols.txt (UTF-8) in the working directory.
#include <windows.h>
#include <stdio.h>
#include <stdlib.h>

extern "C" __declspec(dllexport) void __cdecl OnInsertActionReceived(const wchar_t* arguments)
{
    int size = WideCharToMultiByte(CP_UTF8, 0, arguments, -1, NULL, 0, NULL, NULL);
    char* symbol = (char*)malloc(size);
    WideCharToMultiByte(CP_UTF8, 0, arguments, -1, symbol, size, NULL, NULL);
    FILE* page = fopen("InsertedSymbols.txt", "ab");
    if (page != NULL)
    {
        fprintf(page, "%s\n", symbol);
        fclose(page);
    }
    free(symbol);
}
