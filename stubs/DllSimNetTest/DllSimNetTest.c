/*
 * Stand-in for DllSimNetTest.dll, the SimNet / NMEA 2000 stack: a native DLL of the stack's maker
 * that drives a CAN bus device, and can't be had. It exports every entry point that
 * SimNetDllImport declares and plays one node on a bus of its own, with no other device on it.
 * Three entry points of its own (BusDeliverMessage, BusSetState, BusClaimAddress), called only by
 * the tests and the example, play the rest of the bus. Its state is one per process.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define NULLADDR 0xFE
#define MSG_DT_NOT_AVAIL 0xFF
#define SEL_MODE_NO_SOURCES 1
#define PARAM_FIRST 1000 /* ModTestRedefine.SP: the stack's parameters */
#define PARAM_END 1203   /* SP_INVALID_ID */
#define NUM_IDS 65536
#define EVENT_QUEUE 256

typedef struct { uint32_t PGN; uint16_t size; uint8_t *pData; uint8_t priority, DestAddr, SourceAddr; } NMEA_MSG_T;
typedef struct { uint8_t bytes[8]; } tDeviceName;
typedef struct
{
    uint16_t NMEA_version, NMEA_product_code;
    char modelID[32], software_version[32], model_version[32], model_serial_code[32];
    uint8_t certification_level, load_equivalency;
} PROD_INFO_T;
typedef struct
{
    uint8_t ubNetworkAddr, ubMsgInstNum, rgubDevId[8];
    char rgchDevTag[7], rgchProdName[16], rgchSerialNum[6], rgchSwVerNum[9];
} DEVICE_DATA_TS;
typedef struct { uint8_t ubDataTypeId, ubAddress, ubMsgInst, bDataValid, bSelDevice; uint16_t uwMsgId, uwNetworkId; } SEL_DEV_DATA_TS;
typedef void (*MsgCallback)(NMEA_MSG_T *message);
typedef void (*ByteCallback)(uint8_t value);

static MsgCallback frameReceived, frameSent, singleFrameReceived, fastPacketReceived, fastPacketSent,
    multiPacketReceived, multiPacketSent;
static ByteCallback busStateChanged, addressChanged;

static uint8_t busState, address = NULLADDR, devInstance, sysInstance, activeDataType = MSG_DT_NOT_AVAIL;
static uint32_t serialNumber;
static tDeviceName uniqueNumber;
static int uniqueNumberWritten;
static int32_t bitVars[NUM_IDS], headingVars[2][NUM_IDS];
static uint8_t bitVarSet[NUM_IDS], byteVars[NUM_IDS][8], statusVars[NUM_IDS], enabledEvents[NUM_IDS];
static uint16_t eventQueue[EVENT_QUEUE];
static int eventCount;

/* ---- callbacks and messages ---- */
void SetFrameReceivedCallback(MsgCallback callback) { frameReceived = callback; }
void SetFrameSentCallback(MsgCallback callback) { frameSent = callback; }
void SetSingleFrameReceivedCallback(MsgCallback callback) { singleFrameReceived = callback; }
void SetFastPacketReceivedCallback(MsgCallback callback) { fastPacketReceived = callback; }
void SetFastPacketSentCallback(MsgCallback callback) { fastPacketSent = callback; }
void SetMultiPacketReceivedCallback(MsgCallback callback) { multiPacketReceived = callback; }
void SetMultiPacketSentCallback(MsgCallback callback) { multiPacketSent = callback; }
void SetBusStateChangedCallback(ByteCallback callback) { busStateChanged = callback; }
void SetAddressChangedCallback(ByteCallback callback) { addressChanged = callback; }

static void Notify(MsgCallback callback, NMEA_MSG_T *message)
{
    if (callback)
        callback(message);
}

static uint8_t Send(NMEA_MSG_T *message, int sizeAllowed, MsgCallback sent)
{
    if (!sizeAllowed)
        return 0;
    Notify(sent, message);
    return 1;
}

uint8_t SendArbitraryFrame(NMEA_MSG_T *frame) { return Send(frame, frame->size <= 8, frameSent); }
uint8_t SendArbitraryFastPacket(NMEA_MSG_T *frame) { return Send(frame, frame->size <= 223, fastPacketSent); }
uint8_t SendArbitraryMultiPacket(NMEA_MSG_T *frame) { return Send(frame, frame->size > 8, multiPacketSent); }

/* ---- the rest of the bus: another device, played by the tests and the example ---- */
/* kind 0: single frame, 1: fast packet, 2: multi packet */
void BusDeliverMessage(int kind, NMEA_MSG_T *message)
{
    if (kind == 0)
    {
        Notify(frameReceived, message);
        Notify(singleFrameReceived, message);
    }
    else
        Notify(kind == 1 ? fastPacketReceived : multiPacketReceived, message);
}

void BusSetState(uint8_t state)
{
    busState = state;
    if (busStateChanged)
        busStateChanged(state);
}

void BusClaimAddress(uint8_t claimed)
{
    address = claimed;
    if (addressChanged)
        addressChanged(claimed);
}

/* ---- start and timers: only the real bus is driven by these ---- */
void InitTasks(tDeviceName *name, PROD_INFO_T *prodInfo) {}
uint8_t ParameterLoadingComplete(void) { return 1; }
void Timer_25ms(void) {}
void RunBackgroundTasks(uint8_t runCount) {}
void SimNetComm_1Ms(void) {}
void SetNavigationTerminated(void) {}

/* ---- events ---- */
uint8_t bIsEventEnabled(uint16_t eventId) { return enabledEvents[eventId]; }
void EnableSysEvent(uint16_t eventId, uint8_t enable) { enabledEvents[eventId] = enable != 0; }
/* both SetEventFromApp declarations: a request to other devices */
void SetEventFromApp(uint16_t eventId, int32_t targAddrOrData, uint8_t targInst) {}

void SetAppEventFromNet(uint16_t eventId)
{
    if (eventCount < EVENT_QUEUE)
        eventQueue[eventCount++] = eventId;
}

int16_t wLogAppEventFromNet(void)
{
    int16_t eventId;
    if (eventCount == 0)
        return -1;
    eventId = (int16_t)eventQueue[0];
    memmove(eventQueue, eventQueue + 1, --eventCount * sizeof eventQueue[0]);
    return eventId;
}

/* ---- parameters and EEPROM ---- */
static void SetBitVar(uint16_t varId, int32_t value)
{
    bitVars[varId] = value;
    bitVarSet[varId] = 1;
}

void ResetParametersApp(int32_t resetType)
{
    devInstance = sysInstance = 0;
    memset(bitVars + PARAM_FIRST, 0, (PARAM_END - PARAM_FIRST) * sizeof bitVars[0]);
    memset(bitVarSet + PARAM_FIRST, 0, PARAM_END - PARAM_FIRST);
}

void GetEepromBuf(char *buffer)
{
    int id;
    buffer += sprintf(buffer, "DevInstance=%u\nSysInstance=%u\n", devInstance, sysInstance);
    for (id = PARAM_FIRST; id < PARAM_END; id++)
        if (bitVarSet[id])
            buffer += sprintf(buffer, "%d=%d\n", id, bitVars[id]);
}

void SetEepromBuf(const char *buffer)
{
    char key[32];
    long value;
    int id;
    ResetParametersApp(0);
    while (buffer)
    {
        if (sscanf(buffer, "%31[^=\n]=%ld", key, &value) == 2)
        {
            if (strcmp(key, "DevInstance") == 0)
                devInstance = (uint8_t)value;
            else if (strcmp(key, "SysInstance") == 0)
                sysInstance = (uint8_t)value;
            else if ((id = atoi(key)) >= PARAM_FIRST && id < PARAM_END)
                SetBitVar((uint16_t)id, (int32_t)value);
        }
        buffer = strchr(buffer, '\n');
        if (buffer)
            buffer++;
    }
}

void EnableParamSaveFromForeg(uint16_t varId) {}
void SetSimNetParameter(uint16_t paramId, uint8_t destAddr, uint8_t destInst) {}
uint8_t bChgSysParamFromApp(uint16_t paramId, uint8_t targAddr, uint8_t targInst) { return 0; }
void SetSysParamSelDevFromApp(uint16_t paramId, uint8_t txMsgType) {}
void RequestParamFromNet(uint16_t paramId, uint8_t destAddress) {}

void SetSimnetSerialNumber(uint32_t serial) { serialNumber = serial; }
uint32_t ulGetSimNetIdentityNumber(void) { return serialNumber; }
void LoadSimNetDevId(tDeviceName *devId) {}

void WriteUniqueNumberParameter(tDeviceName *name)
{
    uniqueNumber = *name;
    uniqueNumberWritten = 1;
}

uint8_t ReadUniqueNumberParameter(tDeviceName *name)
{
    if (uniqueNumberWritten)
        *name = uniqueNumber;
    return (uint8_t)uniqueNumberWritten;
}

/* ---- device selection: no other device is on this bus ---- */
uint8_t ubGetSelDevOwner(uint8_t dataType) { return NULLADDR; }
uint8_t ubGetSelDevChgStamp(uint8_t dataType) { return NULLADDR; }
uint8_t ubGetSelDevMsgInst(uint8_t dataType) { return NULLADDR; }
uint8_t ubGetSelDevNetAddr(uint8_t dataType) { return NULLADDR; }
void GetSelDevTag(uint8_t dataType, char *devTag) { devTag[0] = '\0'; }
uint16_t uwGetDevSelMode(void) { return SEL_MODE_NO_SOURCES; }
void InitAutoSearchAndSelect(uint8_t onlySources) {}
void InitManualSearchDevices(uint8_t dataType) { activeDataType = dataType; }
uint8_t ubGetActiveDataType(void) { return activeDataType; }
uint16_t uwGetNumOfDevFound(void) { return 0; }
void GetFoundDevInfo(DEVICE_DATA_TS *devInfo, uint16_t foundIndex) {}
uint8_t bSelectDevFromApp(uint8_t foundIndex) { return 0; }
void SetSimNetEventsAvailable(uint8_t dataTypeId) {}
void SetDataOwnerFromApp(uint8_t dataType, uint8_t set) {}
uint8_t bCheckDevSelChange(void) { return 0; }
void ResetDevSel(int32_t resetType) {}
void CheckReprMessage(SEL_DEV_DATA_TS *devData) {}
uint8_t bCorrectSelDevice(SEL_DEV_DATA_TS *devData) { return 0; }
void EnableSource(uint16_t dataType, uint8_t enable) {}

/* ---- variables and status flags ---- */
void SetForegBitVar(uint16_t varId, int32_t value) { SetBitVar(varId, value); }
void SetTxBitVar(uint16_t varId, int32_t value) { SetBitVar(varId, value); }
void SetBitParamVar(uint8_t thread, uint16_t varId, int32_t value) { SetBitVar(varId, value); }
int32_t lGetForegBitVar(uint16_t varId) { return bitVars[varId]; }
void SetForegHeadingVar(uint16_t varId, int32_t value, int32_t isMagnetic) { headingVars[isMagnetic != 0][varId] = value; }
int32_t lGetForegHeadingVar(uint16_t varId, int32_t isMagnetic) { return headingVars[isMagnetic != 0][varId]; }
void SetForegByteVar(uint16_t varId, const uint8_t *value) { memcpy(byteVars[varId], value, 8); }
void GetForegByteVar(uint16_t varId, uint8_t *value) { memcpy(value, byteVars[varId], 8); }
void SetTxStatusVar(uint16_t varId, uint8_t flag) { statusVars[varId] |= flag; }
void ResetTxStatusVar(uint16_t varId, uint8_t flag) { statusVars[varId] &= (uint8_t)~flag; }
void ResetStatusVarForeg(uint16_t varId, uint8_t flag) { statusVars[varId] &= (uint8_t)~flag; }
void ResetStatusVarBackg(uint16_t varId, uint8_t flag) { statusVars[varId] &= (uint8_t)~flag; }
uint8_t ubGetTxStatusVar(uint16_t varId) { return statusVars[varId]; }
uint8_t ubGetForegStatusVar(uint16_t varId) { return statusVars[varId]; }
int32_t lGetSimNetTestData(uint16_t testDataId) { return 0; }
uint8_t bIsMsgReceived(uint16_t msgId) { return 0; }

/* ---- instances ---- */
void SetSimNetDevInstance(uint8_t instance) { devInstance = instance; }
void SetSimNetDevInstLower(uint8_t instance) { devInstance = (uint8_t)((devInstance & 0xF8) | (instance & 0x07)); }
void SetSimNetDevInstUpper(uint8_t instance) { devInstance = (uint8_t)((devInstance & 0x07) | (instance << 3)); }
uint8_t ubGetSimNetDevInstance(void) { return devInstance; }
void SetSimNetSysInstance(uint8_t instance) { sysInstance = instance; }
uint8_t ubGetSimNetSysInstance(void) { return sysInstance; }

/* ---- CAN diagnostics ---- */
int16_t wGetCanFramesRead(uint32_t *ids) { return 0; }
int16_t wGetCanFramesTransmitted(void) { return 0; }
int16_t GetCanReceiveErrorCounter(void) { return 0; }
int16_t GetCanTransmitErrorCounter(void) { return 0; }
void GetCanStatus(char *status) { strcpy(status, busState ? "Bus on" : "Bus off"); }
uint8_t ubGetSimNetMode(void) { return 0; }
uint8_t ubGetSimNetAddress(void) { return address; }
