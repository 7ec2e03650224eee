/* Stand-in for DL880.dll, the native library of the UHF reader module, a device that can't be
   had here. The tags in its field are the EPC codes (hex), one a line, in the text file that the
   environment variable DL880_TAGS names; the file is read at every inventory. With no readable
   file there is no reader: ConnectReader fails. The power, band and scan time written are kept
   and reported. */
#include <stdio.h>
#include <stdlib.h>
#include <ctype.h>

typedef unsigned char byte;

static byte version[2] = { 3, 1 };
static byte band_max = 0x00 | 49; /* band 2: channels 0 to 49 from 902.75 MHz */
static byte band_min = 0x80 | 0;
static byte power = 30;
static byte scan_time = 30;

static FILE *open_tags(void)
{
    const char *path = getenv("DL880_TAGS");
    return path ? fopen(path, "r") : NULL;
}

int ModulePowerOn(void) { return 0; }

int ModulePowerOff(void) { return 0; }

int ConnectReader(byte *address, byte fbaud, byte com_type)
{
    FILE *tags = open_tags();
    if (!tags)
        return 1; /* the port could not be opened: no reader attached */
    fclose(tags);
    *address = 0;
    return 0;
}

int DisConnectReader(void) { return 0; }

int GetReaderInformation(byte *address, byte *version_info, byte *reader_type, byte *tr_type,
    byte *dmaxfre, byte *dminfre, byte *power_dbm, byte *scan, byte *ant, byte *beep_en,
    byte *output_rep, byte *check_ant)
{
    version_info[0] = version[0];
    version_info[1] = version[1];
    *reader_type = 0x0f;
    *tr_type = 0x02;
    *dmaxfre = band_max;
    *dminfre = band_min;
    *power_dbm = power;
    *scan = scan_time;
    *ant = 1;
    *beep_en = 1;
    *output_rep = 0;
    *check_ant = 0;
    return 0;
}

int SetRfPower(byte *address, byte power_dbm) { power = power_dbm; return 0; }

int SetRegion(byte *address, byte dmaxfre, byte dminfre)
{
    band_max = dmaxfre;
    band_min = dminfre;
    return 0;
}

int SetInventoryScanTime(byte *address, byte scan) { scan_time = scan; return 0; }

int SetBaudRate(byte *address, byte fbaud) { return 0; }

/* Answers with each tag in the field as its length byte, the EPC bytes and an RSSI byte. */
int Inventory_G2(byte *address, byte q_value, byte session, byte mask_mem, byte *mask_adr,
    byte mask_len, byte *mask_data, byte mask_flag, byte adr_tid, byte len_tid, byte tid_flag,
    byte target, byte in_ant, byte scan, byte fast_flag, byte *epc_and_id, byte *ant,
    int *total_len, int *card_num)
{
    char line[512];
    FILE *tags = open_tags();
    *total_len = 0;
    *card_num = 0;
    if (!tags)
        return 0x30; /* communication error */
    while (fgets(line, sizeof line, tags)) {
        byte *record = epc_and_id + *total_len;
        int len = 0;
        char *p = line;
        while (isxdigit((unsigned char)p[0]) && isxdigit((unsigned char)p[1]) && len < 62) {
            char pair[3] = { p[0], p[1], 0 };
            record[1 + len++] = (byte)strtol(pair, NULL, 16);
            p += 2;
        }
        if (len == 0)
            continue;
        record[0] = (byte)len;
        record[1 + len] = 0xc8; /* RSSI */
        *total_len += len + 2;
        (*card_num)++;
    }
    fclose(tags);
    *ant = 1;
    return *card_num > 0 ? 1 : 0xfb; /* 0xfb: no tag in the field */
}
