/*
 * Stand-in for Windows' netapi32 (the server API) on machines that have none, so that Dialogs runs.
 * Its server is a plain text file, and the server name is that file's path. One item a line,
 * fields split by spaces:
 *   session <client> <user> <seconds connected> <seconds idle>
 *   share <name> <type> [<path>]
 *   connection <share> <client> <user> <type> <open files> <seconds connected>
 *   file <path> <user>
 * Strings arrive and leave as UTF-8, as CharSet.Auto gives them under Mono.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_BAD_NETPATH 53
#define ERROR_INVALID_LEVEL 124
#define MAX_FIELDS 7

typedef struct
{
    char *cname;
    char *username;
    unsigned time;
    unsigned idle_time;
} SESSION_INFO_10;

typedef struct
{
    char *netname;
    unsigned type;
    char *remark;
    unsigned permissions;
    unsigned max_uses;
    unsigned current_uses;
    char *path;
    char *passwd;
} SHARE_INFO_2;

typedef struct
{
    unsigned id;
    unsigned type;
    unsigned num_opens;
    unsigned num_users;
    unsigned time;
    char *username;
    char *netname;
} CONNECTION_INFO_1;

typedef struct
{
    unsigned id;
    unsigned permissions;
    unsigned num_locks;
    char *pathname;
    char *username;
} FILE_INFO_3;

/* The server file, its fields ended by NULs, and the fields of each line (missing ones NULL). */
typedef struct
{
    char *text;
    long size;
    int count;
    char *(*lines)[MAX_FIELDS];
} Server;

static int open_server(const char *name, Server *server)
{
    FILE *file = name ? fopen(name, "rb") : NULL;
    if (!file)
    {
        return 0;
    }
    fseek(file, 0, SEEK_END);
    server->size = ftell(file);
    rewind(file);
    server->text = malloc(server->size + 1);
    server->size = fread(server->text, 1, server->size, file);
    server->text[server->size] = '\0';
    fclose(file);

    server->lines = calloc(server->size + 1, sizeof *server->lines);
    server->count = 0;
    char *line_end;
    for (char *line = strtok_r(server->text, "\r\n", &line_end); line; line = strtok_r(NULL, "\r\n", &line_end))
    {
        char *field_end;
        int i = 0;
        for (char *field = strtok_r(line, " \t", &field_end); field && i < MAX_FIELDS; field = strtok_r(NULL, " \t", &field_end))
        {
            server->lines[server->count][i++] = field;
        }
        if (i > 0)
        {
            server->count++;
        }
    }
    return 1;
}

static int is(char **line, const char *kind)
{
    return strcmp(line[0], kind) == 0;
}

static unsigned number(const char *field)
{
    return field ? (unsigned)strtoul(field, NULL, 10) : 0;
}

/* Where the strings of the block's copy of the file's text stand beside the file's own. */
typedef struct
{
    char *copy;
    const char *text;
} Strings;

static char *in_block(const Strings *strings, const char *field)
{
    return field ? strings->copy + (field - strings->text) : NULL;
}

/* Gives 1 when the line is an entry of this call; with an item, it also writes the entry there. */
typedef int (*Fill)(char **line, const char *qualifier, void *item, const Strings *strings);

/*
 * Answers one call: one block that NetApiBufferFree frees, with a struct of the given size for each
 * entry, then a copy of the file's text that their strings point into.
 */
static unsigned enumerate(const char *servername, unsigned level, unsigned wanted, const char *qualifier, size_t size,
    Fill fill, void **bufptr, unsigned *entriesread, unsigned *totalentries, unsigned *resume_handle)
{
    Server server;
    if (level != wanted)
    {
        return ERROR_INVALID_LEVEL;
    }
    if (!open_server(servername, &server))
    {
        return ERROR_BAD_NETPATH;
    }
    int count = 0;
    for (int i = 0; i < server.count; i++)
    {
        count += fill(server.lines[i], qualifier, NULL, NULL);
    }
    char *block = calloc(1, count * size + server.size + 1);
    Strings strings = { block + count * size, server.text };
    memcpy(strings.copy, server.text, server.size + 1);
    char *item = block;
    for (int i = 0; i < server.count; i++)
    {
        if (fill(server.lines[i], qualifier, item, &strings))
        {
            item += size;
        }
    }
    free(server.lines);
    free(server.text);
    *bufptr = block;
    *entriesread = count;
    *totalentries = count;
    if (resume_handle)
    {
        *resume_handle = 0;
    }
    return 0;
}

static int fill_session(char **line, const char *qualifier, void *entry, const Strings *strings)
{
    SESSION_INFO_10 *item = entry;
    if (!is(line, "session"))
    {
        return 0;
    }
    if (item)
    {
        item->cname = in_block(strings, line[1]);
        item->username = in_block(strings, line[2]);
        item->time = number(line[3]);
        item->idle_time = number(line[4]);
    }
    return 1;
}

static int fill_share(char **line, const char *qualifier, void *entry, const Strings *strings)
{
    SHARE_INFO_2 *item = entry;
    if (!is(line, "share"))
    {
        return 0;
    }
    if (item)
    {
        item->netname = in_block(strings, line[1]);
        item->type = number(line[2]);
        item->path = in_block(strings, line[3]);
    }
    return 1;
}

/*
 * A share's name as qualifier gives that share's connections, with the client as netname; a
 * client's name gives that client's connections, with the share as netname.
 */
static int fill_connection(char **line, const char *qualifier, void *entry, const Strings *strings)
{
    CONNECTION_INFO_1 *item = entry;
    if (!is(line, "connection") || !line[2] || !qualifier)
    {
        return 0;
    }
    int by_share = strcmp(line[1], qualifier) == 0;
    if (!by_share && strcmp(line[2], qualifier) != 0)
    {
        return 0;
    }
    if (item)
    {
        item->type = number(line[4]);
        item->num_opens = number(line[5]);
        item->num_users = 1;
        item->time = number(line[6]);
        item->username = in_block(strings, line[3]);
        item->netname = in_block(strings, by_share ? line[2] : line[1]);
    }
    return 1;
}

static int fill_file(char **line, const char *qualifier, void *entry, const Strings *strings)
{
    FILE_INFO_3 *item = entry;
    if (!is(line, "file"))
    {
        return 0;
    }
    if (item)
    {
        item->pathname = in_block(strings, line[1]);
        item->username = in_block(strings, line[2]);
    }
    return 1;
}

unsigned NetSessionEnum(const char *servername, const char *client, const char *user, unsigned level,
    void **bufptr, unsigned prefmaxlen, unsigned *entriesread, unsigned *totalentries, unsigned *resume_handle)
{
    return enumerate(servername, level, 10, NULL, sizeof(SESSION_INFO_10), fill_session, bufptr, entriesread, totalentries, resume_handle);
}

unsigned NetShareEnum(const char *servername, unsigned level,
    void **bufptr, unsigned prefmaxlen, unsigned *entriesread, unsigned *totalentries, unsigned *resume_handle)
{
    return enumerate(servername, level, 2, NULL, sizeof(SHARE_INFO_2), fill_share, bufptr, entriesread, totalentries, resume_handle);
}

unsigned NetConnectionEnum(const char *servername, const char *qualifier, unsigned level,
    void **bufptr, unsigned prefmaxlen, unsigned *entriesread, unsigned *totalentries, unsigned *resume_handle)
{
    return enumerate(servername, level, 1, qualifier, sizeof(CONNECTION_INFO_1), fill_connection, bufptr, entriesread, totalentries, resume_handle);
}

unsigned NetFileEnum(const char *servername, const char *basepath, const char *username, unsigned level,
    void **bufptr, unsigned prefmaxlen, unsigned *entriesread, unsigned *totalentries, unsigned *resume_handle)
{
    return enumerate(servername, level, 3, NULL, sizeof(FILE_INFO_3), fill_file, bufptr, entriesread, totalentries, resume_handle);
}

unsigned NetApiBufferFree(void *buffer)
{
    free(buffer);
    return 0;
}
