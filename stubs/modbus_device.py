#!/usr/bin/python3
"""Stand-in for the Modbus device (slave) at the other end of the line, on Debian's
python3-pymodbus: one real Modbus server per process, over serial, TCP or UDP, with RTU, ASCII or
socket (Modbus TCP header) framing. Station 1; 100 coils, discrete inputs, holding and input
registers from address 0, where writes change what later reads return.

    /usr/bin/python3 stubs/modbus_device.py tcp socket 1502
    /usr/bin/python3 stubs/modbus_device.py serial rtu /tmp/ttyB
"""
import sys

from pymodbus.datastore import ModbusSequentialDataBlock, ModbusServerContext, ModbusSlaveContext
from pymodbus.server import StartSerialServer, StartTcpServer, StartUdpServer
from pymodbus.transaction import ModbusAsciiFramer, ModbusRtuFramer, ModbusSocketFramer

transport, framing, where = sys.argv[1:4]
framer = {"rtu": ModbusRtuFramer, "ascii": ModbusAsciiFramer, "socket": ModbusSocketFramer}[framing]
slave = ModbusSlaveContext(
    co=ModbusSequentialDataBlock(0, [i % 3 == 0 for i in range(100)]),
    di=ModbusSequentialDataBlock(0, [i % 2 == 0 for i in range(100)]),
    hr=ModbusSequentialDataBlock(0, [i * 10 for i in range(100)]),
    ir=ModbusSequentialDataBlock(0, [i * 100 for i in range(100)]),
    zero_mode=True,
)
context = ModbusServerContext(slaves={1: slave}, single=False)
if transport == "serial":
    StartSerialServer(context=context, framer=framer, port=where, baudrate=9600)
elif transport == "tcp":
    StartTcpServer(context=context, framer=framer, address=("127.0.0.1", int(where)))
else:
    StartUdpServer(context=context, framer=framer, address=("127.0.0.1", int(where)))
