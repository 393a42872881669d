/*
 * Stand-in for FLoader.dll, the drive's native loader library (the real library and the drive
 * can't run here). Built by the project with gcc into libFLoader.so beside the exe.
 * It keeps the communication settings, the connection table and the model catalogue of the
 * simulated drive; function-code values live in the managed store (stubs/SimDrive).
 *
 * The simulated model (one model; every area uses these values):
 *   catalogue index 0, model name "SIM1", application model code 1 (function code u95 = 1)
 *   Format17: model code 1, generation 3; the drive's model word model<<12 | generation<<8 = 0x1300
 *   is held in function code M25 (TrialRunKisyu in XLoader.ini) and at address 17h/08h ("@1708")
 *   regions  : 0 "Overseas" (Format17 0, u97 = 0), 1 "Domestic" (Format17 1)
 *   voltages : 0 "200V" (Format17 2, u96 = 2), 1 "400V" (Format17 4)
 *   capacity : 0 "0.4kW", 1 "0.75kW" (u98 = 1, the drive's), 2 "1.5kW"
 *   definition file SimModel_Define.csv beside the exe; XLoader.ini [KISYUINF] KisyuInf6.
 * The connection table starts with one checked station: No 1, "INV1", station number 1.
 * Every station number other than 0 answers as the simulated drive. There is no password.
 * Buffers are Shift-JIS byte strings with the sizes the callers pass (ASCII here).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdint.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

#define TEXT_BUFFER 500      /* most list and name buffers */
#define STATE_KISYU_BUFFER 10 /* model name of Loader_Com_StateGet */
#define INV_LIST_BUFFER 1510 /* Loader_Func_ConnectInvList_Get */
#define INIT_LIST_BUFFER 1000 /* Loader_Func_InitStringList_Get */
#define ERR_NOT_FOUND 13     /* no definition file */

#pragma pack(push, 1)
typedef struct
{
    int32_t nConnectType;
    int32_t nSxBusNo;
    int32_t nPort;
    int32_t nBoo;
    int32_t nDTR_RTS;
    int32_t nByteSize;
    int32_t nParity;
    int32_t nStopBits;
    int32_t nUSBConTarget;
    int32_t nPortKind;
    char aszParameter[255];
    char aszPortNo[255];
    int32_t nRetry;
    int32_t nTime_Out;
} SPrdSupData_View;

typedef struct
{
    int32_t nNo;
    int32_t bCheck;
    int32_t nState;
    char szName[65];
    int32_t nID;
} stConnectedSet_View;

typedef struct
{
    int32_t nConnectionNum;
    stConnectedSet_View stData[32];
} stConnectedSetData_View;
#pragma pack(pop)

/* ---- catalogue of the simulated model ---- */
static const char *const MODEL_NAME = "SIM1";
static const int MODEL_COUNT = 1;
static const uint16_t MODEL_APPLY = 1;
static const uint16_t MODEL_KISYU = 1;
static const uint16_t MODEL_GENERATION = 3;
static const char *const REGIONS[] = { "Overseas", "Domestic" };
static const uint16_t REGION_F17[] = { 0, 1 };
static const char *const VOLTS[] = { "200V", "400V" };
static const uint16_t VOLT_F17[] = { 2, 4 };
static const char *const CAPAS[] = { "0.4kW", "0.75kW", "1.5kW" };
static const double CAPA_VALUES[] = { 0.4, 0.75, 1.5 };
#define REGION_COUNT 2
#define VOLT_COUNT 2
#define CAPA_COUNT 3

/* ---- state ---- */
static int s_type = 0;                 /* 0 = inverter, 1 = SX */
static SPrdSupData_View s_settings[2];
static unsigned char s_check = 1;      /* connection check on */
static int s_interval = 1000;          /* connection check interval [ms] */
static stConnectedSetData_View s_table;
static int s_current = 0;              /* index into the list of checked stations */
static unsigned char s_status[257];    /* status bits per station number */

static void init_state(void)
{
    static int done = 0;
    int i;
    if (done)
        return;
    done = 1;
    for (i = 0; i < 2; i++)
    {
        memset(&s_settings[i], 0, sizeof(SPrdSupData_View));
        s_settings[i].nBoo = 3;
        s_settings[i].nByteSize = 1;
        s_settings[i].nParity = 1;
        s_settings[i].nRetry = 3;
        s_settings[i].nTime_Out = 10;
        strcpy(s_settings[i].aszPortNo, "1");
        strcpy(s_settings[i].aszParameter, "0");
    }
    memset(&s_table, 0, sizeof(s_table));
    s_table.nConnectionNum = 32;
    for (i = 0; i < 32; i++)
        s_table.stData[i].nNo = i + 1;
    s_table.stData[0].bCheck = 1;
    s_table.stData[0].nID = 1;
    strcpy(s_table.stData[0].szName, "INV1");
}

static int put_text(char *buffer, int size, const char *text)
{
    if (buffer == NULL)
        return 1;
    memset(buffer, 0, size);
    strncpy(buffer, text, size - 1);
    return 0;
}

static int put_list(char *buffer, int size, const char *const *items, int count)
{
    char text[TEXT_BUFFER];
    int i;
    text[0] = '\0';
    for (i = 0; i < count; i++)
    {
        if (i > 0)
            strcat(text, ",");
        strcat(text, items[i]);
    }
    return put_text(buffer, size, text);
}

static int model_ok(int kisyu) { return kisyu >= 0 && kisyu < MODEL_COUNT; }
static int region_ok(int init) { return init >= 0 && init < REGION_COUNT; }
static int volt_ok(int volt) { return volt >= 0 && volt < VOLT_COUNT; }
static int capa_ok(int capa) { return capa >= 0 && capa < CAPA_COUNT; }

/* A station answers when its number is not 0 (256 is the SIM code). */
static int answers(int id) { return id > 0 && id <= 256; }

/* Folder of this library (beside the exe) joined with a file name. */
static void beside_library(char *path, int size, const char *file)
{
    Dl_info info;
    char dir[TEXT_BUFFER] = ".";
    if (dladdr((void *)&beside_library, &info) && info.dli_fname != NULL)
    {
        strncpy(dir, info.dli_fname, sizeof(dir) - 1);
        dir[sizeof(dir) - 1] = '\0';
        strcpy(dir, dirname(dir));
    }
    snprintf(path, size, "%s/%s", dir, file);
}

/* ---- communication settings ---- */
EXPORT int Loader_Com_TypeGet(int *type) { init_state(); *type = s_type; return 0; }
EXPORT int Loader_Com_TypeSet(int type) { init_state(); if (type < 0 || type > 1) return 1; s_type = type; return 0; }

EXPORT int Loader_Com_SettingGet(int type, SPrdSupData_View *param)
{
    init_state();
    if (type < 0 || type > 1 || param == NULL)
        return 1;
    *param = s_settings[type];
    return 0;
}

EXPORT int Loader_Com_SettingSet(int type, SPrdSupData_View *param)
{
    init_state();
    if (type < 0 || type > 1 || param == NULL)
        return 1;
    s_settings[type] = *param;
    return 0;
}

EXPORT int Loader_Com_ConectCheckGet(unsigned char *check) { init_state(); *check = s_check; return 0; }
EXPORT int Loader_Com_ConectCheckSet(int check) { init_state(); s_check = (unsigned char)(check & 0xFF ? 1 : 0); return 0; }
EXPORT int Loader_Com_ConectCheckIntervalGet(int *milliSec) { init_state(); *milliSec = s_interval; return 0; }

/* Forgets the states found by the last connection check. */
EXPORT int Loader_Com_InitializeConnectInfo(void)
{
    int i;
    init_state();
    for (i = 0; i < 32; i++)
        s_table.stData[i].nState = 0;
    return 0;
}

/* ---- connection table ---- */
EXPORT int Loader_Com_ConectSetGet(stConnectedSetData_View *param)
{
    init_state();
    if (param == NULL)
        return 1;
    *param = s_table;
    return 0;
}

EXPORT int Loader_Com_ConectSetSet(stConnectedSetData_View *param)
{
    init_state();
    if (param == NULL || param->nConnectionNum < 1 || param->nConnectionNum > 32)
        return 1;
    s_table = *param;
    s_current = 0;
    return 0;
}

/* Asks every checked station of the table: 2 = connected, 1 = no answer. */
EXPORT int Loader_Com_StateReady(void)
{
    int i;
    init_state();
    for (i = 0; i < s_table.nConnectionNum; i++)
    {
        stConnectedSet_View *row = &s_table.stData[i];
        if (row->nID != 0 && row->bCheck)
            row->nState = answers(row->nID) ? 2 : 1;
    }
    return 0;
}

/* State of row nNo (0-based) found by the last check, and the model name when it is connected. */
EXPORT int Loader_Com_StateGet(int nNo, int *nState, char *pszKisyu)
{
    init_state();
    if (nNo < 0 || nNo >= 32)
        return 1;
    *nState = s_table.stData[nNo].nState;
    if (pszKisyu != NULL)
        put_text(pszKisyu, STATE_KISYU_BUFFER, *nState == 2 ? MODEL_NAME : "");
    return 0;
}

/* Names of the checked stations, comma separated. */
EXPORT int Loader_Func_ConnectInvList_Get(char *pszAmpList)
{
    char text[INV_LIST_BUFFER];
    int i, n = 0;
    init_state();
    text[0] = '\0';
    for (i = 0; i < s_table.nConnectionNum; i++)
    {
        stConnectedSet_View *row = &s_table.stData[i];
        if (row->nID == 0 || !row->bCheck)
            continue;
        if (strlen(text) + strnlen(row->szName, 64) + 12 > sizeof(text))
            break;
        if (n++ > 0)
            strcat(text, ",");
        /* "No.<connection no>[<station no, 3 wide>]<name>": the callers cut the station at [6,9) and between [ ] */
        sprintf(text + strlen(text), "No.%-2d[%3d]%.64s", i + 1, (int)row->nID, row->szName);
    }
    return put_text(pszAmpList, INV_LIST_BUFFER, text);
}

static int checked_count(void)
{
    int i, n = 0;
    for (i = 0; i < s_table.nConnectionNum; i++)
        if (s_table.stData[i].nID != 0 && s_table.stData[i].bCheck)
            n++;
    return n;
}

EXPORT int Loader_Func_ConnectionNo_Get(int *nAmp) { init_state(); *nAmp = s_current; return 0; }

EXPORT int Loader_Func_Chenge_INV(int nAmp)
{
    init_state();
    if (nAmp < 0 || nAmp >= checked_count())
        return 1;
    s_current = nAmp;
    return 0;
}

/* Status bits of a station (1 alarm, 2 driving, 4 processing, ...). */
EXPORT int Loader_Func_Amp_Connect_Check(int nAmpNo, unsigned char *byDate)
{
    init_state();
    if (!answers(nAmpNo))
        return 1;
    *byDate = s_status[nAmpNo];
    return 0;
}

/* Stand-in only: the simulated drive (SimDrive) reports a station's status bits here. */
EXPORT int Sim_AmpStatus_Set(int nAmpNo, int status)
{
    if (nAmpNo < 0 || nAmpNo > 256)
        return 1;
    s_status[nAmpNo] = (unsigned char)status;
    return 0;
}

/* 1 when the link is a USB link to the touch panel. */
EXPORT int Loader_Func_TP_Connect_check(unsigned char *byTPflug)
{
    init_state();
    *byTPflug = (s_settings[s_type].nUSBConTarget == 2 && s_settings[s_type].nConnectType == 1) ? 1 : 0;
    return 0;
}

/* ROM of the drive: voltage class 200 V, ROM number 1, capacity class 0.75 kW. */
EXPORT int Loader_Func_Rom_Check(int nAmpNo, char *pszFileName, unsigned char *byDate, int *RomNo, unsigned char *byConnect)
{
    init_state();
    if (byDate != NULL) *byDate = (unsigned char)VOLT_F17[0];
    if (RomNo != NULL) *RomNo = 1;
    if (byConnect != NULL) *byConnect = 1;
    return 0;
}

/* ---- model catalogue ---- */
EXPORT int Loader_Func_KisyuString_Get(char *pszKisyu) { return put_text(pszKisyu, TEXT_BUFFER, MODEL_NAME); }

EXPORT int Loader_Func_Kisyu_INDEX_Get(int nINV_Kisyu, int *nKisyu)
{
    if (nINV_Kisyu != MODEL_APPLY)
        return 1;
    *nKisyu = 0;
    return 0;
}

EXPORT int Loader_Func_Kisyu_Apply_Get(int nKisyu, uint16_t *pwApply)
{
    if (!model_ok(nKisyu))
        return 1;
    *pwApply = MODEL_APPLY;
    return 0;
}

EXPORT int Loader_Func_Kisyu_Format17_Get(int nKisyu, uint16_t *pwKisyuCode, uint16_t *pwGenerationCode)
{
    if (!model_ok(nKisyu))
        return 1;
    *pwKisyuCode = MODEL_KISYU;
    *pwGenerationCode = MODEL_GENERATION;
    return 0;
}

EXPORT int Loader_Func_LangString_Get(int nKisyu, char *pszLang)
{
    if (!model_ok(nKisyu))
        return 1;
    return put_list(pszLang, TEXT_BUFFER, REGIONS, REGION_COUNT);
}

/* Initialisations of the drive, "code=value text" (index 0: all codes, 1: motor codes). */
EXPORT int Loader_Func_InitStringList_Get(int nKisyu, char *pszIniList)
{
    if (!model_ok(nKisyu))
        return 1;
    return put_text(pszIniList, INIT_LIST_BUFFER, "H03=1 Factory values,H03=2 Motor constants");
}

/* The simulated model has no safety initialisation: the list is empty with or without isDecode. */
EXPORT int Loader_FuncSafe_InitStringList_Get(int nKisyu, char *pszIniList, int isDecode)
{
    if (!model_ok(nKisyu))
        return 1;
    return put_text(pszIniList, TEXT_BUFFER, "");
}

EXPORT int Loader_CurrentRatingSwitch_List_Get(char *list)
{
    static const char *const RATINGS[] = { "HD", "ND" };
    return put_list(list, TEXT_BUFFER, RATINGS, 2);
}

EXPORT int Loader_Func_Lang_INDEX_Get(int nKisyu, uint16_t wSeriesCode, int *nLang)
{
    int i;
    if (!model_ok(nKisyu))
        return 1;
    for (i = 0; i < REGION_COUNT; i++)
        if (REGION_F17[i] == wSeriesCode)
        {
            *nLang = i;
            return 0;
        }
    return 1;
}

EXPORT int Loader_Func_Lang_Format17_Get(int nKisyu, int nLang, uint16_t *wSeriesCode)
{
    if (!model_ok(nKisyu) || !region_ok(nLang))
        return 1;
    *wSeriesCode = REGION_F17[nLang];
    return 0;
}

EXPORT int Loader_Func_Lang_Str_Get(int nKisyu, int nLang, char *pszInitSetVal)
{
    if (!model_ok(nKisyu) || !region_ok(nLang))
        return 1;
    return put_text(pszInitSetVal, TEXT_BUFFER, REGIONS[nLang]);
}

EXPORT int Loader_Func_VoltStringList_Get(int nInitSetVal, int nKisyu, char *pszVoltName)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal))
        return 1;
    return put_list(pszVoltName, TEXT_BUFFER, VOLTS, VOLT_COUNT);
}

EXPORT int Loader_Func_Volt_INDEX_Get(uint16_t nVolt_CopyInf, int nInitSetVal, int nKisyu, int *nVolt)
{
    int i;
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal))
        return 1;
    for (i = 0; i < VOLT_COUNT; i++)
        if (VOLT_F17[i] == nVolt_CopyInf)
        {
            *nVolt = i;
            return 0;
        }
    return 1;
}

EXPORT int Loader_Func_Volt_Format17_Get(int nVolt, int nInitSetVal, int nKisyu, uint16_t *pwVoltage)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt))
        return 1;
    *pwVoltage = VOLT_F17[nVolt];
    return 0;
}

EXPORT int Loader_Func_Volt_Str_Get(int nVolt, int nInitSetVal, int nKisyu, char *pszVolt)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt))
        return 1;
    return put_text(pszVolt, TEXT_BUFFER, VOLTS[nVolt]);
}

EXPORT int Loader_Func_CapaStringList_Get(int nInitSetVal, int nKisyu, int nVolt, char *pszCapacity)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt))
        return 1;
    return put_list(pszCapacity, TEXT_BUFFER, CAPAS, CAPA_COUNT);
}

/* The capacity class code (u98) is the index of the list. */
EXPORT int Loader_Func_Capa_INDEX_Get(uint16_t nCapa_CopyInf, int nInitSetVal, int nKisyu, int nVolt, int *nCapa)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt) || !capa_ok(nCapa_CopyInf))
        return 1;
    *nCapa = nCapa_CopyInf;
    return 0;
}

EXPORT int Loader_Func_Capa_INDEX_Get_ByValue(double dCapaValue, int nInitSetVal, int nKisyu, int nVolt, int *pnCapa)
{
    int i;
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt))
        return 1;
    for (i = 0; i < CAPA_COUNT; i++)
        if (CAPA_VALUES[i] - 0.001 < dCapaValue && dCapaValue < CAPA_VALUES[i] + 0.001)
        {
            *pnCapa = i;
            return 0;
        }
    return 1;
}

EXPORT int Loader_Func_Capa_Value_Get(int nCapa, int nInitSetVal, int nKisyu, int nVolt, double *pdCapaValue)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt) || !capa_ok(nCapa))
        return 1;
    *pdCapaValue = CAPA_VALUES[nCapa];
    return 0;
}

EXPORT int Loader_Func_Capa_Str_Get(int nCapa, int nInitSetVal, int nKisyu, int nVolt, char *pszCapa)
{
    if (!model_ok(nKisyu) || !region_ok(nInitSetVal) || !volt_ok(nVolt) || !capa_ok(nCapa))
        return 1;
    return put_text(pszCapa, TEXT_BUFFER, CAPAS[nCapa]);
}

/* Default model of a new file: region Overseas, 200 V, 0.75 kW. */
EXPORT int Loader_Func_Default_INV(int kisyu, int *init, int *volt, int *capa)
{
    if (!model_ok(kisyu))
        return 1;
    *init = 0;
    *volt = 0;
    *capa = 1;
    return 0;
}

/* ---- definition files ---- */
EXPORT int Loader_Func_File_Search_Get(int nKisyu, char *pszFileName)
{
    char path[TEXT_BUFFER];
    if (!model_ok(nKisyu))
        return ERR_NOT_FOUND;
    beside_library(path, sizeof(path), "SimModel_Define.csv");
    return put_text(pszFileName, TEXT_BUFFER, path);
}

EXPORT int Loader_Func_File_DefaultSearch_Get(int nKisyu, int nRomNo, char *pszFileName)
{
    return Loader_Func_File_Search_Get(nKisyu, pszFileName);
}

EXPORT int Loader_Func_FilterString_Get(int nKisyu, char *pszFilter)
{
    if (!model_ok(nKisyu))
        return 1;
    return put_text(pszFilter, TEXT_BUFFER, "SimModel_");
}
