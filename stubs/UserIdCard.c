/* Stand-in for the ID-card reader's library UserIdCard.dll: not that library, and no device.
   The card on the reader is a text file named by USERIDCARD_CARD, one field a line. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int opened;
static char fields[32][256];
static int count;

int OpenDevice(int port, char *message)
{
    if (port < 1)
        return snprintf(message, 64, "no reader on port %d", port), 1;
    opened = 1;
    snprintf(message, 64, "reader open on port %d", port);
    return 0;
}

int GetDeviceStatus(void) { return opened ? 0 : 1; }

int ReadCard(void)
{
    const char *path = getenv("USERIDCARD_CARD");
    FILE *f;
    if (!opened || !path || !(f = fopen(path, "r")))
        return 1;
    for (count = 0; count < 32 && fgets(fields[count], sizeof fields[count], f); count++)
        fields[count][strcspn(fields[count], "\r\n")] = 0;
    fclose(f);
    return 0;
}

int GetCardInfo(int index)
{
    return index >= 0 && index < count ? (int)strlen(fields[index]) : -1;
}

int CloseDevice(void) { opened = 0; return 0; }
