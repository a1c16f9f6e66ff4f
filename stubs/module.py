#!/usr/bin/env python3
"""Stand-in for the LoRaWAN node module (a device, not rebuilt): serves the AT commands the tool
sends on one end of a pseudo-terminal pair, keeping the parameters in memory from a fresh module's
values. "AT+X?" answers "+X:value" and OK, "AT+X=value" stores the value and answers OK, anything
unknown or malformed answers ERR, and "+++" then "a" is the module's handshake ("a", then "+ok").

Usage: module.py PTY_PATH
"""
import os
import re
import sys

PARAMS = {
    'DEVEUI': '0095690000012345', 'VER': 'V1.0.4', 'REGION': 'CN470', 'PNM': '0',
    'JOIN': 'OTAA,ON', 'APPEUI': '70B3D57ED0001234', 'APPKEY': '2B7E151628AED2A6ABF7158809CF4F3C',
    'DEVADDR': '26011BDA', 'NWKSKEY': '000102030405060708090A0B0C0D0E0F',
    'APPSKEY': '101112131415161718191A1B1C1D1E1F', 'ADR': 'ON', 'TXP': '5,0,5', 'RX2': '5,501700000',
    'CHS': '8,15', 'RETRY': '0', 'ISM': 'OFF', 'RFTO': '3600', 'UART': '115200,8,1,NONE',
    'ENABLE': 'OFF', 'HEARTCFG': 'OFF', 'INFO': 'ON', 'FCHECK': 'OFF', 'POWER': 'OFF,0,0,7',
    'PWRCFG': '22,20,18,16,14,12,10,8',
}
# group number -> [on/off, address, app session key, network session key]
MULTICAST = {n: ['0', '0000000%d' % (n + 1), '%d' % (n + 1) * 32, 'A%d' % (n + 1) * 16] for n in range(4)}
HEX_LENGTH = {'DEVEUI': 16, 'APPEUI': 16, 'APPKEY': 32, 'DEVADDR': 8, 'NWKSKEY': 32, 'APPSKEY': 32}
OK = '\r\nOK\r\n'
ERR_COMMAND = '\r\nERR:-1\r\n'
ERR_PARAM = '\r\nERR:-2\r\n'


def is_hex(text, length):
    return len(text) == length and re.fullmatch('[0-9A-Fa-f]*', text) is not None


def set_multicast(value):
    fields = value.split(',')
    if fields[0] not in ('0', '1', '2', '3'):
        return ERR_PARAM
    group = MULTICAST[int(fields[0])]
    if fields[1:] == ['0']:
        group[0] = '0'
    elif len(fields) == 5 and fields[1] == '1' and is_hex(fields[2], 8) and is_hex(fields[3], 32) and is_hex(fields[4], 32):
        group[:] = fields[1:]
    else:
        return ERR_PARAM
    return OK


def answer(line):
    match = re.fullmatch(r'AT\+([A-Z0-9]+)(\?|=(.+))', line)
    if not match:
        return ERR_COMMAND
    cmd, value = match.group(1), match.group(3)
    if cmd == 'AUTOSET':
        return OK if value is None else ERR_COMMAND
    if cmd == 'MULTICAST':
        if value is not None:
            return set_multicast(value)
        groups = ['%d,%s' % (n, ','.join(MULTICAST[n])) for n in range(4)]
        return '\r\n+MULTICAST:\n' + '\n'.join(groups) + '\r\n' + OK
    if cmd not in PARAMS:
        return ERR_COMMAND
    if value is None:
        return '\r\n+%s:%s\r\n%s' % (cmd, PARAMS[cmd], OK)
    if cmd == 'VER' or (cmd in HEX_LENGTH and not is_hex(value, HEX_LENGTH[cmd])):
        return ERR_PARAM
    PARAMS[cmd] = value
    return OK


def serve(fd):
    buffer = ''
    handshake = False
    while True:
        data = os.read(fd, 1024)
        if not data:
            return
        buffer += data.decode('ascii', 'replace')
        while buffer:
            if buffer.startswith('+++'):
                reply, handshake, buffer = 'a', True, buffer[3:]
            elif handshake and buffer.startswith('a'):
                reply, handshake, buffer = '+ok\r\n', False, buffer[1:]
            elif '\r\n' in buffer:
                line, buffer = buffer.split('\r\n', 1)
                reply = answer(line)
            else:
                break
            os.write(fd, reply.encode('ascii'))


if __name__ == '__main__':
    serve(os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY))
