/* Stand-in for the Windows desktop's MAPI32 (Simple MAPI): prints the mail it was handed and
   answers success, as the user's mail program would after showing it. */
#include <stdio.h>
#include <stdint.h>

typedef struct {
    int reserved; int recipClass; const char *name; const char *address; int eidSize; void *entryId;
} MapiRecipDesc;

typedef struct {
    int reserved; const char *subject; const char *noteText; const char *messageType;
    const char *dateReceived; const char *conversationId; int flags; void *originator;
    int recipCount; MapiRecipDesc *recips; int fileCount; void *files;
} MapiMessage;

int MAPISendMail(intptr_t session, intptr_t hwnd, MapiMessage *message, int flags, int reserved)
{
    printf("MAPI32: MAPISendMail flags=0x%x subject=%s\n", flags, message->subject ? message->subject : "");
    for (int i = 0; i < message->recipCount; i++)
        printf("MAPI32: to %s <%s>\n", message->recips[i].name, message->recips[i].address);
    printf("MAPI32: body %s\n", message->noteText ? message->noteText : "");
    fflush(stdout);
    return 0;
}
