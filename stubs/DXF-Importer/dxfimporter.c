/*
 * Stand-in for the DXF converter programs "EN DXF-Importer.rri" (and DE, FR, SP), which can't be
 * had here. Built with gcc and placed beside the program under the four names the program starts.
 *
 *   <name> -cdm -r "<file.dxf>" -o "<file.txt>"
 *
 * reads the POINT entities of the DXF file's ENTITIES section (group codes 10, 20, 30) and writes
 * one row per point: point number, East (10), North (20) and Height (30), each followed by a TAB,
 * lines ending with CRLF. Exit code 0; a file that can't be read or written, or holds no ENTITIES
 * section, gives exit code 2.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == '\r' || e[-1] == '\n' || e[-1] == ' ' || e[-1] == '\t')) *--e = 0;
    return s;
}

int main(int argc, char **argv)
{
    const char *in_name = NULL, *out_name = NULL;
    char code_line[512], value_line[512];
    int in_entities = 0, in_point = 0, found_entities = 0, number = 0;
    double x = 0, y = 0, z = 0;

    for (int i = 1; i < argc - 1; i++) {
        if (!strcmp(argv[i], "-r")) in_name = argv[++i];
        else if (!strcmp(argv[i], "-o")) out_name = argv[++i];
    }
    if (!in_name || !out_name) return 22;
    FILE *in = fopen(in_name, "r");
    if (!in) return 2;
    FILE *out = fopen(out_name, "w");
    if (!out) { fclose(in); return 2; }

    while (fgets(code_line, sizeof code_line, in) && fgets(value_line, sizeof value_line, in)) {
        char *end, *value = trim(value_line);
        long code = strtol(trim(code_line), &end, 10);
        if (*end) { fclose(in); fclose(out); return 2; }
        if (code == 0) {
            if (in_point) fprintf(out, "%d\t%.3f\t%.3f\t%.3f\t\r\n", ++number, x, y, z);
            in_point = in_entities && !strcmp(value, "POINT");
            x = y = z = 0;
            if (!strcmp(value, "ENDSEC")) in_entities = 0;
        } else if (code == 2 && !strcmp(value, "ENTITIES")) {
            in_entities = found_entities = 1;
        } else if (in_point && code == 10) x = atof(value);
        else if (in_point && code == 20) y = atof(value);
        else if (in_point && code == 30) z = atof(value);
    }
    fclose(in);
    fclose(out);
    return found_entities ? 0 : 2;
}
