#!/usr/bin/env python3
"""代用品: RS-485 总线上的 CJ 系列四通道温控仪表 (设备)。

打开一个伪终端,把它链接到 Mono 的 SerialPort.GetPortNames 能列出的名称 (默认 /dev/ttyUSB0),
按 app.Cseia 的协议应答读、写命令 (Modbus RTU 帧, CRC16)。只在给定的波特率下应答,
其他波特率下像真实总线一样不回应。每个地址、通道、命令有一个寄存器;每次读测量值,
测量值向设定值走一步;测量值高于设定值时报警1,输出按差值计算。每帧打印一行。
收到 SIGTERM 时结束并删除链接。

用法: python3 stubs/meter.py [--link /dev/ttyUSB0] [--baud 9600] [地址 ...]   (默认地址 1)
"""
import argparse
import os
import pty
import select
import signal
import sys
import termios
import tty

CMD_PV, CMD_SV, CMD_TYPE = 0, 1, 7
STEP = 5                          # 每次读测量值走的步长 (整数, 已乘 MeterPD)
START_PV = 250
START_SV = {1: 800, 2: 600, 3: 400, 4: 150}


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


class Bus:
    def __init__(self, addrs):
        self.regs = {}
        for a in addrs:
            for ch in range(1, 5):
                self.regs[(a, ch, CMD_PV)] = START_PV
                self.regs[(a, ch, CMD_SV)] = START_SV[ch]
        self.addrs = set(addrs)

    def read(self, addr, ch, cmd):
        if cmd == CMD_TYPE:
            return 1, 0, 0
        pv = self.regs.get((addr, ch, CMD_PV), 0)
        sv = self.regs.get((addr, ch, CMD_SV), 0)
        if cmd == CMD_PV and (addr, ch, CMD_PV) in self.regs:
            pv += max(-STEP, min(STEP, sv - pv))
            self.regs[(addr, ch, CMD_PV)] = pv
        status = 1 if pv > sv else 0
        output = max(0, min(100, (sv - pv) // 2))
        return self.regs.get((addr, ch, cmd), 0), status, output

    def frame(self, f):
        """处理一帧,返回应答 (不应答时为 None) 和打印的一行"""
        addr, func = f[0], f[1]
        if addr not in self.addrs:
            return None, "地址:%d 无此仪表,不应答" % addr
        if func == 0x03:
            ch, cmd = f[2], f[3]
            value, status, output = self.read(addr, ch, cmd)
            body = bytes([addr, 0x03]) + (value & 0xFFFF).to_bytes(2, "big") + bytes([status, output])
            return body + crc16(body), "读 地址:%d 通道:%d 命令:%d -> %d 报警:%d 输出:%d" % (addr, ch, cmd, value, status, output)
        cmd = f[2]
        value = int.from_bytes(f[3:5], "big", signed=True)
        self.regs[(addr, 0, cmd)] = value
        return bytes(f), "写 地址:%d 命令:%d 值:%d" % (addr, cmd, value)


def main():
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--link", default="/dev/ttyUSB0")
    ap.add_argument("--baud", type=int, default=9600)
    ap.add_argument("addrs", type=int, nargs="*", default=[1])
    args = ap.parse_args()
    speed = getattr(termios, "B%d" % args.baud)

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)

    def stop(*_):
        if os.path.islink(args.link):
            os.remove(args.link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    bus = Bus(args.addrs)
    print("仪表代用品: %s -> %s, 波特率 %d, 地址 %s" % (args.link, os.ttyname(slave), args.baud, args.addrs), flush=True)
    buf = b""
    while True:
        select.select([master], [], [])
        buf += os.read(master, 256)
        while len(buf) >= 2:
            size = {0x03: 8, 0x06: 7}.get(buf[1])
            if size is None or (len(buf) >= size and crc16(buf[:size - 2]) != buf[size - 2:size]):
                buf = buf[1:]            # 不是完整帧的开头, 丢掉一个字节重新同步
                continue
            if len(buf) < size:
                break
            f, buf = buf[:size], buf[size:]
            if termios.tcgetattr(slave)[4] != speed:
                print("波特率不符,不应答: %s" % f.hex(), flush=True)
                continue
            reply, line = bus.frame(f)
            if reply:
                os.write(master, reply)
            print(line, flush=True)


if __name__ == "__main__":
    main()
